/*
 * Thrown when a reply from the upload service cannot be read as an upload result.
 */
using System;

namespace PririVex.Rest{
    public class FileUploadExeption : Exception
    {
        public FileUploadExeption (string message)
            :base(message)
        {

        }
    }
}
