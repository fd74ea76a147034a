using System.IO;

namespace DataTest
{
    public class FileCopy
    {
        /// <summary>
        /// Copies source to dest through a buffer of bufferSize bytes, replacing dest.
        /// </summary>
        public static void CopyFile(string source, string dest, int bufferSize)
        {
            using (FileStream input = new FileStream(source, FileMode.Open, FileAccess.Read))
            using (FileStream output = new FileStream(dest, FileMode.Create, FileAccess.Write))
            {
                byte[] buffer = new byte[bufferSize];
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                }
            }
        }
    }
}
