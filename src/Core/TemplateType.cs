namespace Obremex.Download.Core
{
    public enum TemplateType
    {
        System,
        Program,
        UserDefineEasy,
        UserDefineExpert
    }
}
