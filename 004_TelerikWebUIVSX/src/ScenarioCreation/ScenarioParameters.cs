namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    using Microsoft.VSDesigner.VSDesignerPackage.SystemData;

    /// <summary>
    /// Kind of data command a scenario parameter belongs to; Unknown is the first value.
    /// </summary>
    internal enum CommandOperation
    {
        Unknown, 
        Select, 
        Insert, 
        Update, 
        Delete
    }

    /// <summary>
    /// Source a parameter value is read from; None is the first value.
    /// </summary>
    internal enum ParameterType
    {
        None, 
        Cookie, 
        Form, 
        Profile, 
        QueryString, 
        Session
    }
}
