/*
 * Converts streams to byte arrays and stores, reads and deletes files in a per-record folder under
 * a base directory, using LocalStorageManagement for the file work. The folder is named from the
 * record code formatted with the given format string. For example, code 42 with "D6" gives
 * directoryPath/000042. Saving a dictionary of files also deletes any file in that folder that is
 * not in the dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SharedKernel.BLL
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// Converts a <see cref="System.IO.Stream"/> to an array of bytes
        /// </summary>
        /// <param name="s">the <see cref="System.IO.Stream"/> to convert</param>
        /// <returns>the resulting array of bytes</returns>
        /// <exception cref="System.ArgumentNullException">s is a null reference</exception>
        public static byte[] ToArray(this Stream s)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }

            if (!s.CanRead)
            {
                throw new ArgumentException("Stream cannot be read");
            }

            // A MemoryStream returns its full contents whatever its current position, and its
            // position is not changed.
            MemoryStream ms = s as MemoryStream;
            if (ms != null)
            {
                return ms.ToArray();
            }

            // Seekable streams are read from the start and then put back at their original
            // position, so the caller's position is kept.
            long originalPosition = 0;

            if (s.CanSeek)
            {
                originalPosition = s.Position;
                s.Position = 0;
            }

            byte[] readBuffer = new byte[s.Length];

            s.Read(readBuffer, 0, readBuffer.Length);

            if (s.CanSeek)
            {
                s.Position = originalPosition;
            }

            return readBuffer;
        }


        public static void SaveAttachement(string directoryPath, int code, string stringCodeFormat, byte[] fileContent, string fileName)
        {
            string recordStoragePath = Path.Combine(directoryPath, code.ToString(stringCodeFormat));
            LocalStorageManagement localStorageManagement = new LocalStorageManagement(directoryPath);
            localStorageManagement.SaveFile(recordStoragePath, fileContent, fileName);
        }

        /// <summary>
        /// After this call the folder matches the dictionary: files are written, then any file
        /// whose name is not a key is deleted. An empty dictionary clears the folder.
        /// </summary>
        public static void SaveAttachement(string directoryPath, int code, string stringCodeFormat, Dictionary<string, byte[]> filesDictionary)
        {
            string recordStoragePAth = Path.Combine(directoryPath, code.ToString(stringCodeFormat));

            LocalStorageManagement localStorageManagement = new LocalStorageManagement(directoryPath);

            foreach (var file in filesDictionary)
            {
                localStorageManagement.SaveFile(recordStoragePAth, file.Value, file.Key);
            }

            //get deleted attached files, to remove from directory
            DirectoryInfo dir = new DirectoryInfo(recordStoragePAth);
            if (!dir.Exists)
                return;

            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                // Names are compared with ==, an ordinal case-sensitive match, so a file differing
                // from a key only in letter case is deleted.
                if (filesDictionary.Where(p => p.Key == file.Name).Any() == false)
                    file.Delete();
            }
        }

        /// <summary>
        /// Returns null when the record folder does not exist, instead of going to the storage
        /// reader.
        /// </summary>
        public static byte[] ReadAttachment(string directoryPath, int code, string stringCodeFormat, string fileName)
        {
            LocalStorageManagement localStorageManagement = new LocalStorageManagement(directoryPath);

            string subDirectoryPath = Path.Combine(directoryPath, code.ToString(stringCodeFormat));

            if (System.IO.Directory.Exists(subDirectoryPath))
            {
                return localStorageManagement.ReadFile(subDirectoryPath, fileName);
            }
            return null;
        }
        /// <summary>
        /// Unlike the single-file overload, this one does not check that the folder exists. A name
        /// that appears twice in fileNames makes Dictionary.Add throw.
        /// </summary>
        public static Dictionary<string, byte[]> ReadAttachment(string directoryPath, int code, string stringCodeFormat, List<string> fileNames)
        {
            LocalStorageManagement localStorageManagement = new LocalStorageManagement(directoryPath);
            Dictionary<string, byte[]> filesDictionary = new Dictionary<string, byte[]>();
            fileNames.ForEach(
                fileName => filesDictionary.Add(fileName, localStorageManagement.ReadFile(Path.Combine(directoryPath, code.ToString(stringCodeFormat)), fileName))
                );

            return filesDictionary;
        }
        public static void RemoveAttachment(string directoryPath, int code, string stringCodeFormat, string fileName)
        {
            LocalStorageManagement localStorageManagement = new LocalStorageManagement(directoryPath);
            string recordStoragePath = Path.Combine(directoryPath, code.ToString(stringCodeFormat));

            localStorageManagement.DeleteFile(recordStoragePath, fileName);
        }
    }
}
