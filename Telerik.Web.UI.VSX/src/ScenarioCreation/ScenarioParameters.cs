namespace Telerik.Web.UI.VSX.ScenarioCreation
{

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
    /// Source a parameter value is read from; None is the first value. A parameter of no source is
    /// a static one: Static is None, declared first so that the value's name stays None.
    /// </summary>
    internal enum ParameterType
    {
        Static,
        None = Static, 
        Cookie, 
        Form, 
        Profile, 
        QueryString, 
        Session
    }
}
