/*
 * One error from a send: its message and a code; errors created by this library use code "0".
 */
namespace PririVex.Rest{
    public class LetterErrors
    {
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
    }
}
