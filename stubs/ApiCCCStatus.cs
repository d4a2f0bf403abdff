// STAND-IN: the command library's status codes, of which the program uses the success code.
namespace Pelrevan.CONEXCC
{
    public enum ApiCCCStatus
    {
        ApiSuccess = 0
    }
}
