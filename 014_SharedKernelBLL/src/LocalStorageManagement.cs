/*
 * Reads, writes, moves and deletes files on the local file system in two styles. One builds paths
 * as modulePath/userFolder/directoryName/fileName, with the user folder fixed by the constructor;
 * the other uses caller-supplied destination paths directly. PathSegment rejects parent-folder
 * segments in names appended to a base path. The GetFolder and GetFile helpers turn paths into
 * DirectoryInfo and FileInfo objects, which the public methods test for existence before acting.
 * Reading a missing file gives an empty byte array, and the SaveFile overloads create the target
 * directory and replace any existing file.
 */
using System;
using System.IO;
using System.Linq;

namespace SharedKernel.BLL
{
    public class LocalStorageManagement
    {
        /// <summary>
        /// Holds the user folder name. The int constructor pads the code to seven digits (42
        /// becomes 0000042), and the string constructor uses a module folder name as given. The
        /// parameterless constructor leaves it null, which concatenation treats as empty, giving
        /// paths like root//docs.
        /// </summary>
        private string _userCodeStringFormatted { get; set; }

        public LocalStorageManagement()
        {
        }
        public LocalStorageManagement(int userCode)
        {
            _userCodeStringFormatted = string.Format("{0:0000000}", userCode);
        }

        public LocalStorageManagement(string moduleFolderName)
        {
            _userCodeStringFormatted = moduleFolderName;
        }

        /// <summary>
        /// Same check as in the Azure class: any segment equal to .. after trimming trailing spaces
        /// throws, and null passes through.
        /// </summary>
        private static string PathSegment(string value)
        {
            if (value != null && value.Split('\\', '/').Any(p => p.TrimEnd(' ') == ".."))
            {
                throw new ArgumentException("Path must not refer to a parent folder.", nameof(value));
            }
            return value;
        }

        /// <summary>
        /// Only directoryName is checked; modulePath is joined as given.
        /// </summary>
        private DirectoryInfo GetFolder(string modulePath, string directoryName)
        {
            return new DirectoryInfo(modulePath + "/" + _userCodeStringFormatted + "/" + PathSegment(directoryName));
        }

        /// <summary>
        /// Used by the destination-path overloads, which take the path as supplied with no
        /// PathSegment check.
        /// </summary>
        private DirectoryInfo GetFolder(string destinationPath)
        {
            return new DirectoryInfo(destinationPath);
        }

        /// <summary>
        /// Returns early when the folder exists; Directory.CreateDirectory also creates any missing
        /// parents, such as the user folder.
        /// </summary>
        public void CreateFolder(string modulePath, string directoryName)
        {
            DirectoryInfo directory = GetFolder(modulePath, directoryName);
            if (directory.Exists)
            {
                return;
            }
            Directory.CreateDirectory(directory.FullName);
        }

        public void CreateFolder(string destinationPath)
        {
            DirectoryInfo directory = GetFolder(destinationPath);
            if (directory.Exists)
            {
                return;
            }
            Directory.CreateDirectory(directory.FullName);
        }

        /// <summary>
        /// Removes only the files directly inside the folder before deleting it.
        /// DirectoryInfo.Delete without the recursive flag throws if subfolders remain.
        /// </summary>
        public void DeleteFolder(string modulePath, string directoryName)
        {
            DirectoryInfo directory = GetFolder(modulePath, directoryName);
            if (directory.Exists)
            {
                var files = directory.GetFiles().ToList();
                files.ForEach(p => p.Delete());
                directory.Delete();
            }
        }

        /// <summary>
        /// fileName is used as a search pattern, so wildcards such as *.pdf match and the first
        /// match is returned. Null means either the folder or a matching file is missing.
        /// </summary>
        private FileInfo GetFile(string modulePath, string directoryName, string fileName)
        {
            DirectoryInfo directory = GetFolder(modulePath, directoryName);
            if (!directory.Exists)
            {
                return null;
            }
            return directory.GetFiles(PathSegment(fileName)).FirstOrDefault();
        }

        /// <summary>
        /// When the folder is missing, it returns a FileInfo built by plain concatenation of
        /// destinationPath and fileName, which callers then test with Exists.
        /// </summary>
        private FileInfo GetFile(string destinationPath, string fileName)
        {
            PathSegment(fileName);
            DirectoryInfo directory = GetFolder(destinationPath);
            if (!directory.Exists)
            {
                return new FileInfo(destinationPath + fileName);
            }
            return directory.GetFiles(fileName).FirstOrDefault();
        }

        private FileInfo GetFile(string destinationFile)
        {
            return new FileInfo(destinationFile);
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file. The target folder must already exist,
        /// because FileStream does not create directories.
        /// </summary>
        public void CreateFile(string modulePath, string directoryName, string fileName, Stream stream)
        {
            using (FileStream fs = new FileStream(modulePath + "/" + _userCodeStringFormatted + "/" + PathSegment(directoryName) + "/" + PathSegment(fileName), FileMode.Create))
            {
                fs.Write(stream.ToArray(), 0, stream.ToArray().Length);
            }
        }

        public void CreateFile(string destinationPath, string fileName, Stream stream)
        {
            using (FileStream fs = new FileStream(destinationPath + "/" + PathSegment(fileName), FileMode.Create))
            {
                fs.Write(stream.ToArray(), 0, stream.ToArray().Length);
            }
        }

        /// <summary>
        /// Returns an empty array, not null, when the folder or file is missing. Otherwise it reads
        /// the file into a buffer sized from its length.
        /// </summary>
        public byte[] ReadFile(string modulePath, string directoryName, string fileName)
        {
            FileInfo fileInfo = GetFile(modulePath, directoryName, fileName);
            if (fileInfo == null || !File.Exists(fileInfo.FullName))
            {
                return Array.Empty<byte>();
            }

            using (FileStream fs = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read))
            {
                byte[] fileContent = new byte[fs.Length];
                fs.Read(fileContent, 0, (int)fs.Length);
                return fileContent;
            }
        }

        public byte[] ReadFile(string destinationPath, string fileName)
        {
            var file = GetFile(destinationPath, fileName);
            if (file == null || !file.Exists)
            {
                return new byte[0];
            }
            using (FileStream fs = new FileStream(file.FullName, FileMode.Open))
            {
                return fs.ToArray();
            }
        }

        public byte[] ReadFile(string destinationFile)
        {
            byte[] fileContent;
            if (File.Exists(destinationFile))
            {
                using (FileStream fs = new FileStream(GetFile(destinationFile).FullName, FileMode.Open))
                {
                    fileContent = fs.ToArray();
                }
            }
            else
            {
                return new byte[0];
            }
            return fileContent;
        }
        /// <summary>
        /// The destination folder must already exist; FileInfo.MoveTo throws if it does not, or if
        /// a file with that name is already there.
        /// </summary>
        public void MoveFile(string modulePath, string sourceFolderName, string fileName, string destFolderName)
        {

            FileInfo fileInfo = GetFile(modulePath, sourceFolderName, fileName);
            FileInfo destinationFile = new FileInfo(modulePath + "/" + _userCodeStringFormatted + "/" + PathSegment(destFolderName) + "/" + PathSegment(fileName));
            fileInfo.MoveTo(destinationFile.FullName);

        }

        public void DeleteFile(string modulePath, string directoryName, string fileName)
        {
            FileInfo fileInfo = GetFile(modulePath, directoryName, fileName);
            if (fileInfo != null && fileInfo.Exists)
                if (fileInfo.Exists)
                {
                    fileInfo.Delete();
                }
        }

        /// <summary>
        /// GetFile may return a FileInfo for a path that does not exist, so Exists decides whether
        /// anything is deleted.
        /// </summary>
        public void DeleteFile(string destinationPath, string fileName)
        {
            FileInfo fileInfo = GetFile(destinationPath, fileName);
            if (fileInfo != null && fileInfo.Exists)
            {
                fileInfo.Delete();
            }
        }

        /// <summary>
        /// Rooted names are rejected because Path.Combine returns the second argument alone when it
        /// is rooted; Path.Combine("out", "/tmp/a") gives /tmp/a. The folder is then created if
        /// needed, and any existing file is deleted before the bytes are written.
        /// </summary>
        public void SaveFile(string destinationPath, byte[] content, string fileName)
        {
            if (Path.IsPathRooted(fileName))
            {
                throw new ArgumentException("File name must be relative.", nameof(fileName));
            }
            var file = Path.Combine(destinationPath, PathSegment(fileName));
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            using (MemoryStream ms = new MemoryStream(content))
            {
                using (FileStream fs = new FileStream(file, FileMode.Create))
                {
                    fs.Write(ms.ToArray(), 0, ms.ToArray().Length);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the byte-array overload. Decoding happens at the write step,
        /// after any existing file has been deleted, and invalid Base64 throws FormatException
        /// there.
        /// </summary>
        public void SaveFile(string destinationPath, string filebase64, string fileName)
        {
            if (Path.IsPathRooted(fileName))
            {
                throw new ArgumentException("File name must be relative.", nameof(fileName));
            }
            var file = Path.Combine(destinationPath, PathSegment(fileName));
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(filebase64)))
            {
                using (FileStream fs = new FileStream(file, FileMode.Create))
                {
                    fs.Write(ms.ToArray(), 0, ms.ToArray().Length);
                }
            }
        }
    }
}
