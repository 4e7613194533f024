/*
 * Holds the stored file's id and page count, parsed from an upload reply.
 */
namespace PririVex.Rest{
    public class FileUploadResult
    {
        public string FileGuid { get; set; }
        public int Pages { get; set; }
    }
}
