// Stand-in for the ORM's class library project template (see ClassLibrary.vstemplate).
namespace $safeprojectname$
{
    public class Class1
    {
    }
}
