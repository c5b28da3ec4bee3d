/*
 * Stores files for one client, branch, module and optional user in an Azure file share, with the
 * share named from the zero-padded client code and every path rooted under branch/module[/user].
 * The constructors fix that context and pick the account connection string once. Every public
 * operation then goes through GetFolder, which rejects parent-folder segments and creates the
 * branch, module and user directories before returning a client for the requested subfolder. Files
 * are written in ranges of at most 4 MiB and read back whole into a byte array. Moves are a
 * server-side copy followed by a delete, and folders are deleted recursively.
 */
using Azure;
using Azure.Storage.Files.Shares;
using Azure.Storage.Files.Shares.Models;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SharedKernel.BLL
{
    public class AzureStorageManagement
    {
        private int _clientCode { get; set; }
        private int _branchId { get; set; }
        private int _userCode { get; set; }
        private string _module { get; set; }
        private string _azureServicePlanConnectionStringPlan { get; set; }

        /// <summary>
        /// Six-digit zero padding: client code 17 gives share name 000017, while 1234567 stays
        /// 1234567 because the format only sets a minimum width.
        /// </summary>
        private string _clientCodeShareName { get { return _clientCode.ToString(_clientCodeStringFormat) ?? ""; } }

        /// <summary>
        /// With branch 3, module docs and user code 42 this yields 3/docs/0000042. When the user
        /// code is 0, as after the four-argument constructor, the user level is dropped and it
        /// yields 3/docs.
        /// </summary>
        private string _baseUserPath
        {
            get
            {
                if (_userCode != 0)
                    return string.Format("{0}/{1}/{2:0000000}", _branchId, _module, _userCode);
                else
                    return string.Format("{0}/{1}", _branchId, _module);
            }
        }

        private string _clientCodeStringFormat = "000000";

        public AzureStorageManagement(AzureServicePlanEnum azureServicePlanEnum, string module, int clientCode, int branchId, int userCode)
        {
            _azureServicePlanConnectionStringPlan = GetPlanConnectionString(azureServicePlanEnum);
            _module = module;
            _clientCode = clientCode;
            _branchId = branchId;
            _userCode = userCode;
        }

        /// <summary>
        /// Leaves _userCode at its default 0, so every path stops at the module folder.
        /// </summary>
        public AzureStorageManagement(AzureServicePlanEnum azureServicePlanEnum, string module, int clientCode, int branchId)
        {
            _azureServicePlanConnectionStringPlan = GetPlanConnectionString(azureServicePlanEnum);
            _module = module;
            _clientCode = clientCode;
            _branchId = branchId;
        }

        /// <summary>
        /// Builds an account connection string from fixed parts; only Plan1 supplies an account
        /// name and key, so any other plan value yields a string without account values.
        /// </summary>
        private string GetPlanConnectionString(AzureServicePlanEnum azureServicePlanEnum)
        {
            const string defaultEndpointsProtocol = "https";
            const string endpointSuffix = "core.windows.net";
            string accountName = "";
            string accountKey = "";
            if (azureServicePlanEnum == AzureServicePlanEnum.Plan1)
            {
                accountName = "examplestorageacct";
                accountKey = "YOUR_STORAGE_ACCOUNT_KEY";
            }
            return "defaultEndpointsProtocol=" + defaultEndpointsProtocol + ";accountName=" + accountName + ";accountKey=" + accountKey + ";endpointSuffix=" + endpointSuffix;
        }

        /// <summary>
        /// Creates the branch, module and user directories in that order, because a share directory
        /// can only be created inside an existing parent. CreateIfNotExistsAsync leaves existing
        /// directories untouched on repeat calls. Without a user code the third path equals the
        /// second, so the module folder is simply checked twice.
        /// </summary>
        private async Task InitializeAsync()
        {
            ShareDirectoryClient branchDirectory = new ShareDirectoryClient(_azureServicePlanConnectionStringPlan, _clientCodeShareName, _branchId.ToString());
            await branchDirectory.CreateIfNotExistsAsync();

            ShareDirectoryClient moduleDirectory = new ShareDirectoryClient(_azureServicePlanConnectionStringPlan, _clientCodeShareName, String.Format("{0}/{1}", _branchId, _module));
            await moduleDirectory.CreateIfNotExistsAsync();

            ShareDirectoryClient userDirectory = new ShareDirectoryClient(_azureServicePlanConnectionStringPlan, _clientCodeShareName, _baseUserPath);
            await userDirectory.CreateIfNotExistsAsync();
        }

        /// <summary>
        /// Throws when any slash- or backslash-separated segment is .. after trailing spaces are
        /// trimmed, so a/../b and a/.. /b are refused while a/.../b passes. Null is returned
        /// unchanged.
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
        /// Validates before initializing, so a rejected name creates no directories. Every public
        /// method calls this, so each call re-runs the three directory creations.
        /// </summary>
        private async Task<ShareDirectoryClient> GetFolder(string directoryName)
        {
            PathSegment(directoryName);
            await InitializeAsync();
            return new ShareDirectoryClient(_azureServicePlanConnectionStringPlan, _clientCodeShareName, _baseUserPath + '/' + directoryName);
        }

        /// <summary>
        /// Deletes depth-first: files in this folder are removed and each subfolder is emptied by a
        /// recursive call with the longer relative path. Only then is the directory itself deleted,
        /// since a share directory must be empty to be removed.
        /// </summary>
        public async Task DeleteFolder(string directoryName)
        {
            ShareDirectoryClient directory = await GetFolder(directoryName);

            if (await directory.ExistsAsync())
            {
                // The listing is gathered into a list before deletion starts, so entries are not
                // enumerated while they are being removed.
                var list = directory.GetFilesAndDirectories().ToList();
                foreach (var p in list)
                {
                    if (!p.IsDirectory)
                    {
                        ShareFileClient file = directory.GetFileClient(p.Name);
                        await file.DeleteIfExistsAsync();
                    }
                    else
                    {
                        await DeleteFolder(directoryName + "/" + p.Name);
                    }
                }
            }
            await directory.DeleteIfExistsAsync();
        }

        public async Task CreateFolder(string directoryName)
        {
            ShareDirectoryClient directory = await GetFolder(directoryName);
            await directory.CreateIfNotExistsAsync();
        }

        private async Task<ShareFileClient> GetFile(string directoryName, string fileName)
        {
            ShareDirectoryClient directory = await GetFolder(directoryName);
            return directory.GetFileClient(PathSegment(fileName));
        }

        /// <summary>
        /// The stream is rewound because its full length sizes the new file and the upload starts
        /// at position 0. CreateFileAsync allocates the file at that size, and the ranges below
        /// fill it.
        /// </summary>
        public async Task CreateFile(string directoryName, string fileName, System.IO.Stream stream)
        {
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            ShareDirectoryClient directory = await GetFolder(directoryName);
            Response<ShareFileClient> file = (await directory.CreateFileAsync(PathSegment(fileName), stream.Length));

            // 4 MiB is the largest range one UploadRange call accepts, so streams up to exactly
            // 4,194,304 bytes go in a single call.
            if (stream.Length <= 1024 * 1024 * 4)
            {
                await file.Value.UploadRangeAsync(new Azure.HttpRange(0, stream.Length), stream);
            }
            else
            {
                // Larger streams go in consecutive 4 MiB ranges, with index advancing by each
                // chunk's length. For example, a 10 MiB stream uploads at offsets 0, 4 MiB and 8
                // MiB, and the last range is 2 MiB long.
                long index = 0;
                byte[] buffer = new byte[1024 * 1024 * 4];
                int bytesRead = 0;
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // The MemoryStream wraps the shared buffer without copying. This works because
                    // each upload is awaited before the next Read overwrites the buffer.
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer, 0, bytesRead))
                    {
                        await file.Value.UploadRangeAsync(new Azure.HttpRange(index, ms.Length), ms);
                        index += ms.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the file does not exist.
        /// </summary>
        public async Task<byte[]> ReadFile(string directoryName, string fileName)
        {
            ShareFileClient fileClient = await GetFile(directoryName, fileName);
            if (await fileClient.ExistsAsync())
            {
                var download = await fileClient.DownloadAsync();
                byte[] file;
                System.IO.Stream stream = download.Value.Content;
                using (var memoryStream = new System.IO.MemoryStream())
                {
                    int bytesRead;
                    // Copies the download in 1 KB reads until a read returns 0 bytes, since a
                    // network stream may return fewer bytes than requested.
                    do
                    {
                        var buffer = new byte[1024];
                        bytesRead = stream.Read(buffer, 0, 1024);
                        memoryStream.Write(buffer, 0, bytesRead);

                    } while (stream.CanRead && bytesRead > 0);
                    file = memoryStream.ToArray();
                }
                return file;
            }
            return null;
        }

        /// <summary>
        /// Copies server-side from the source URI to the same file name in the destination folder.
        /// The source is deleted only when the copy reports Success immediately; any other status
        /// leaves both files in place.
        /// </summary>
        public async Task MoveFile(string sourceFolderName, string fileName, string destFolderName)
        {
            ShareFileClient sourceFile = await GetFile(sourceFolderName, fileName);
            ShareFileClient destFile = await GetFile(destFolderName, fileName);
            if ((await destFile.StartCopyAsync(sourceFile.Uri)).Value.CopyStatus == CopyStatus.Success)
            {
                await sourceFile.DeleteIfExistsAsync();
            }
        }

        /// <summary>
        /// A missing file is ignored by DeleteIfExistsAsync.
        /// </summary>
        public async Task DeleteFile(string directoryName, string fileName)
        {
            ShareFileClient file = await GetFile(directoryName, fileName);
            await file.DeleteIfExistsAsync();
        }
    }
}
