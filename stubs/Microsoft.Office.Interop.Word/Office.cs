// Stand-in for the Office core types (office.dll, Microsoft.Office.Core) that the Word code-behind names.
namespace Microsoft.Office.Core
{
    public enum MsoShapeType
    {
        msoOLEControlObject = 12
    }
}
