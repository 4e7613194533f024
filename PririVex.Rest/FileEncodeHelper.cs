/*
 * Reads a whole file into memory and returns its bytes as Base64 text, which LetterEntity embeds
 * in the letter XML.
 */
using System;
using System.IO;

namespace PririVex.Rest
{
    public class FileEncodeHelper
    {
        /// <summary>
        /// Errors from opening or reading the file reach the caller unchanged. The output is about
        /// 4/3 the size of the file: a 3-byte file becomes 4 characters.
        /// </summary>
        public string EncodeWithString(string inputFileName)
        {
            FileStream inFile;
            byte[] inByteArray;
            string outString;    // Output string

            try
            {
                inFile = new FileStream(@inputFileName, FileMode.Open, FileAccess.Read);

                inByteArray = new byte[inFile.Length];

                inFile.Read(inByteArray, 0, (int)inFile.Length);

                inFile.Close(); 
            }
            catch (Exception)
            {
                throw;
            }

            try
            {
                outString = Convert.ToBase64String(inByteArray, 0, inByteArray.Length);
            }
            catch (ArgumentNullException)
            {
                throw;
            }

            return outString;
        }

    }
}
