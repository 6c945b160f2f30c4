using System;
using System.Collections.Generic;
using System.Linq;
using CyviRelAPI;
using System.Web;
using System.IO;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Structs.Input;
using PRIVITOR.Utils;
using System.Security.Cryptography;
using Ionic.Zip;
using ObjVer = CyviRelAPI.ObjVer;
using ObjectVersion = CyviRelAPI.ObjectVersion;
using ObjectFile = CyviRelAPI.ObjectFile;
using FileVer = CyviRelAPI.FileVer;
using WebStructs = CyviRel.Web.Service.Structs;

namespace PRIVITOR.RestHandlers
{
    #region FILES

    /// <summary>
    /// RestHandler for dealing with files and file paths.
    /// </summary>
    public class FileHandler : RestHandler
    {

        #region /filesws POST | /files POST

        /// <summary>
        /// Upload temporary files, commit them in eventual file actions. Each successful upload will create a separate entry in Temporary 
        /// files vault folder,  it is up to client to commit or remove each and every one of them.
        /// <para />
        /// CROSS-DOMAIN POST. Accepted content types are either "*", "application/x-www-form-urlencoded" or
        /// nano/binary for HTML5 (background form submit). Form allows multiple files and they are uploaded sequentially. Callback
        /// method is used to send response back to HTML5 form.
        /// </summary>
        /// <returns>Temporary file id in Temporary files vault folder (it can be referred by committing file action only).</returns>
        [RestMethod("/filesws", Method = "POST")]
        [RestMethod("/files", Method = "POST")]
        public Union<UploadInfo, UploadInfo[]> UploadTemporaryFile()
        {
            string singleFile = HttpContext.Request["singleFile"];

            if (singleFile != null)
            {
                singleFile = singleFile.ToLower();
            }

            if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
            {
                // If not "true" or ("false" and 1 file) we use the default: multiple file support.
                bool isSingleFileMode = HttpContext.Request.Files.Count == 1; // Default
                if (singleFile == "true")
                {
                    if (!isSingleFileMode)
                    {
                        throw new ArgumentException("Only one file is allowed when using singleFile mode");
                    }
                }
                else if (singleFile == "false")
                {
                    // Force multi-file mode
                    isSingleFileMode = false;
                }

                return UploadFormFiles(isSingleFileMode);
            }
            else
            {
                // A raw body carries one file only, so asking for multi-file mode without a
                // multipart form is rejected.
                if (singleFile == "false")
                {
                    throw new ArgumentException("Use multipart/form-data encoding when uploading multiple files");
                }

                // A raw body gives no file name, so title and extension are left null.
                return new Union<UploadInfo, UploadInfo[]>(new UploadInfo(UploadFileToCyviRel(HttpContext.Request.InputStream, HttpContext.Request.ContentLength), null, null, HttpContext.Request.ContentLength));
            }
        }

        /// <summary>
        /// Uploads a single file to Skydrive and return a sharepoint link
        /// </summary>
        /// <returns></returns>
        [RestMethod("/share/skydrive", Method = "PUT")]
        public SkyDriveLink ShareSkyDrive(SkydriveUploadObject skydriveUploadObj)
        {
            // Get the requested object.
            CyviRelAPI.ObjVer requestedObjVer = Parser.GetObjVer(skydriveUploadObj.ObjVer.Type.ToString(), skydriveUploadObj.ObjVer.ID.ToString(), skydriveUploadObj.ObjVer.Version.ToString(), true);

            // Get the object version
            ObjectVersion oVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(requestedObjVer, requestedObjVer.Version == -1, false);

            // Get the file
            CyviRelAPI.ObjectFile oFile = Parser.GetFile(oVersion, skydriveUploadObj.FileVer.ID.ToString());

            // Download file
            MemoryStream ms = new MemoryStream();
            var file = LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_Begin(oFile.ID, oFile.Version);
            long offset = 0;
            long size = file.FileSize;
            string filename = oFile.Title;
            filename = Helper.EncodeDocumentFileName(filename);

            if (!String.IsNullOrEmpty(oFile.Extension))
                filename = String.Format("{0}.{1}", filename, oFile.Extension);

            // The whole file is gathered in memory before the upload, since the cloud upload takes
            // one stream.
            while (file.FileSize - offset > 0)
            {
                int blockSize = (int)Math.Min(512000, file.FileSize - offset);
                var bytes = (byte[])LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(file.DownloadID, blockSize, offset);

                // add array to return stream
                ms.Write(bytes, 0, bytes.Length);

                offset += bytes.Length;
            }

            // The stream is rewound so that the upload reads from the start.
            ms.Position = 0;
            LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(file.DownloadID, 1, offset);

            // Upload with OAuth API
            SharedLocations.SkyDriveAPI skd = new SharedLocations.SkyDriveAPI();
            string err = string.Empty;
            string link = skd.UploadFile(ms, filename, skydriveUploadObj.FolderName, skydriveUploadObj.AccessToken, SharedLocations.SkyDriveAPI.LinkType.edit, out err);
            // Return a link
            return new SkyDriveLink() { link = link };
        }

        [RestMethod("/share/skydrive/Shorten", Method = "PUT")]
        public SkyDriveLink ShortLink(SkyDriveLink link)
        {
            SharedLocations.SkyDriveAPI skd = new SharedLocations.SkyDriveAPI();

            return new SkyDriveLink() { link = skd.ShortLink(link.link) };
        }

        #endregion

        #region /objects/{type}/{id}/{version}/files PUT

        /// <summary>
        /// Replaces file content based on file ID.
        /// <para />
        /// The object is first checked out and checked in after the operation. Transactional requests are not supported.
        /// <para />
        /// Accepted content types are any and form-data.
        /// <para />
        /// There must be exactly one file present on form data.
        /// </summary>
        /// <param name="typeID">Object type ID</param>
        /// <param name="id">Object ID</param>
        /// <param name="version">Object version</param>
        /// <param name="fileIDstr">File ID. File must be present on the object version. </param>
        /// <returns>Object information</returns>
        [RestMethod("/objects/(int:TypeID)/(int:ID)/(int:Version)/files/(int:FileID)", Method = "PUT", Extension = "GARTANO")]
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/content", Method = "PUT")]
        public WebStructs.ObjectVersion ReplaceFile(string typeID, string id, string version, string fileIDstr)
        {
            var pa = new Utils.IDParser(LogicContext);

            ObjVer requestedObjVer = pa.GetObjVer(typeID, id, version, true);

            int fileID = pa.ParseInteger(fileIDstr, "File ID");

            string title = null;
            string filename = null;
            string extension = null;
            foreach (string f in HttpContext.Request.Files)
            {
                var file = HttpContext.Request.Files[f];
                var fileStream = file.InputStream;
                filename = Path.GetFileName(file.FileName);
                var lastDot = filename.LastIndexOf('.');
                if (lastDot > -1)
                {
                    extension = filename.Substring(lastDot + 1);
                }
            }

            ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(requestedObjVer, requestedObjVer.Version == -1, false);

            using (var scope = new Utils.CheckOutScope(LogicContext, objVersion))
            {
                FileVer fver = null;
                foreach (ObjectFile fl in objVersion.Files)
                {
                    if (fl.ID == fileID)
                    {
                        fver = fl.FileVer;
                        if (extension == null)
                        {
                            extension = fl.Extension;
                        }
                        // Title is always null at this point, so the file keeps its stored title
                        // and only the extension may change to that of the uploaded name.
                        if (title != null)
                        {
                            break;
                        }
                        title = fl.Title;
                        break;
                    }
                }

                if (fver == null)
                {
                    throw new ArgumentException(string.Format("File ID {0} is not present on object ID {1}, version {2}, type {3}.", fileID, requestedObjVer.ID, requestedObjVer.Version, requestedObjVer.Type));
                }

                Stream inputStream;
                long contentLength;

                // Form data must carry exactly one file; otherwise the raw request body is taken
                // as the new content.
                if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
                {
                    if (HttpContext.Request.Files.Count != 1)
                    {
                        throw new ArgumentException("There must be exactly one file present in the request when replacing file");
                    }

                    inputStream = HttpContext.Request.Files[0].InputStream;
                    contentLength = HttpContext.Request.Files[0].ContentLength;
                }
                else
                {
                    inputStream = HttpContext.Request.InputStream;
                    contentLength = HttpContext.Request.ContentLength;
                }

                // The content is uploaded as a temporary file first and then committed over the
                // existing file version inside the checkout scope.
                var uploadID = Convert.ToInt32(UploadFileToCyviRel(inputStream, contentLength));

                LogicContext.Vault.ObjectFileOperations.UploadFileCommit(uploadID, fver.ID, fver.Version, contentLength);

                // The rename is done before the checkout is committed: a file can be renamed only
                // while its object is checked out.
                LogicContext.Vault.ObjectFileOperations.RenameFile(scope.ObjectVersion.ObjVer, fver, title, extension);
                scope.Commit();

                ObjectVersion objectVersionInfo;
                // If the object is still checked out after commit, fresh info is fetched.
                if (scope.ObjectVersion.ObjectCheckedOut)
                {
                    objectVersionInfo = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                }
                else
                {
                    objectVersionInfo = scope.ObjectVersion;
                }

                return new WebStructs.ObjectVersion(objectVersionInfo);
            }
        }

        #endregion

        #region /objects/{type}/{id}/{version}/files POST

        /// <summary>
        /// Adds a new file to existing object. If object version objectVer is not latest, then new version of object is made.
        /// <para />
        /// Call domain is REST, cross-domain. Accepted content types are any, nano/binary, or form-data.
        /// <para />
        /// Request body may contain multiple files.
        /// If the request is multipart/form-data then the files are read from the request
        /// as multipart parts. Otherwise the binary input stream is read. This makes is possible to upload only one file at a time
        /// by sending the data in binary format. In case of binary format the query parameters "title" and "extension" are used for the
        /// file title and extension.
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="id">Object ID</param>
        /// <param name="version">Object version</param>
        /// <returns>Object information with the added files</returns>
        [RestMethod("/objects/(type)/(objectid)/(version)/files", Method = "POST")]
        public ExtendedObjectVersion AddFile(string typeID, string id, string version)
        {
            var pa = new Utils.IDParser(LogicContext);

            ObjVer requestedObjVer = pa.GetObjVer(typeID, id, version, true);

            List<WebStructs.FileVer> addedFiles = new List<WebStructs.FileVer>();

            ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(requestedObjVer, requestedObjVer.Version == -1, false);

            using (var scope = new Utils.CheckOutScope(LogicContext, objVersion))
            {
                UploadInfo[] uploadInfo;
                if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
                {
                    uploadInfo = (UploadInfo[])UploadFormFiles(false).Value;
                }
                else
                {
                    uploadInfo = new UploadInfo[] { new UploadInfo(UploadFileToCyviRel(HttpContext.Request.InputStream, HttpContext.Request.ContentLength), GetParameter("title", null), GetParameter("extension", null), HttpContext.Request.ContentLength) };
                }

                foreach (var upload in uploadInfo)
                {
                    string tempTitle = upload.Title;
                    string tempExtension = upload.Extension;
                    // Files without a name are stored as "Unnamed" and a missing extension becomes
                    // an empty string.
                    if (String.IsNullOrEmpty(tempTitle))
                    {
                        tempTitle = "Unnamed";
                    }
                    if (String.IsNullOrEmpty(tempExtension))
                    {
                        tempExtension = "";
                    }

                    // Each upload gets a new file slot on the checked-out version, and the
                    // temporary upload is committed into it with the size that was reported.
                    FileVer fver = LogicContext.Vault.ObjectFileOperations.AddFile(scope.ObjectVersion.ObjVer, tempTitle, tempExtension, "");

                    LogicContext.Vault.ObjectFileOperations.UploadFileCommit(upload.UploadID.Value, fver.ID, fver.Version, upload.Size.Value);

                    addedFiles.Add(new WebStructs.FileVer(fver));
                }

                // All files are committed under a single checkout, so one request gives at most
                // one new object version.
                scope.Commit();

                ObjectVersion objectVersionInfo;
                if (scope.ObjectVersion.ObjectCheckedOut)
                {
                    objectVersionInfo = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                }
                else
                {
                    objectVersionInfo = scope.ObjectVersion;
                }

                var result = ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(objectVersionInfo, null, GetParameter("include", ""), LogicContext);
                result.AddedFiles = addedFiles.ToArray();
                return result;
            }
        }

        #endregion


        #region /objects/{typeid}/{id}/{version}/addemptyfile PUT - DEPRECATED

        /// <summary>
        /// Adds a plan new file to existing object. Does not alter the version. Use AddFile method instead.
        /// </summary>
        /// <param name="typeIDParam">Object type ID.</param>
        /// <param name="objectIDParam">Object ID.</param>
        /// <param name="versionParam">Object version.</param>
        /// <param name="fileName">The name of the file.</param>
        /// <returns>Information on the added file.</returns>
        [RestMethod("/objects/(int:typeID)/(int:objID)/(:version)/addemptyfile", Method = "PUT", Deprecated = true)]
        public WebStructs.FileVer AddEmptyFile(string typeIDParam, string objectIDParam, string versionParam, string fileName)
        {
            ObjVer objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam);

            // The name must contain a dot; without one LastIndexOf returns -1 and Substring(0, -1)
            // throws.
            int index = fileName.LastIndexOf('.');
            string name = fileName.Substring(0, index);
            string extension = fileName.Substring(index + 1);
            return new WebStructs.FileVer(LogicContext.Vault.ObjectFileOperations.AddEmptyFile(objVer, name, extension));

        }

        #endregion



        #region file/filename'/path download

        /// <summary>
        /// Downloads the file of a single-file object.
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="ID">Object ID.</param>
        /// <param name="versionType">Object version type, &quot;l&quot; stands for latest. Required if version is not specified.</param>
        /// <param name="version">Specific object version, given as v followed by id, such as &quot;v6&quot;. Required if version type is not specified</param>
        /// <param name="objectname">Object name for the path. Ignored.</param>
        [RestMethod("/objects/(int:TypeID)/(int:minID)-(int:maxID)/(int:objectID)/([lsc])/([lc]|v\\d+)/(:objectname)", RawOutput = true)]
        public void DownloadFileDefaultPath(string typeID, string minID, string maxID, string objectID, string versionType, string version, string objectname)
        {
            CyviRelAPI.ObjectVersion objectVersion = GetObjectVersionByPathParams(typeID, objectID, versionType, version);
            // Only single-file objects may be downloaded without naming a file; the first file is
            // the target.
            if (!objectVersion.SingleFile)
            {
                throw new NotFoundException(string.Format("Please specify the file. Object '{0}' (ID: {1}, Version: {2}) is a multi-file object.", objectVersion.Title, objectVersion.ObjVer.ID, objectVersion.ObjVer.Version));
            }
            DownloadFile(objectVersion, objectVersion.Files[1]);
        }

        /// <summary>
        /// Downloads the a file of a multi-file object. Uses the filename for identifying the file.
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="ID">Object ID.</param>
        /// <param name="versionType">Object version type, &quot;l&quot; stands for latest. Required if version is not specified.</param>
        /// <param name="version">Specific object version, given as v followed by id, such as &quot;v6&quot;. Required if version type is not specified</param>
        /// <param name="objectname">Object name for the path. Ignored.</param>
        /// <param name="filename">The name of the file.</param>
        [RestMethod("/objects/(int:TypeID)/(int:minID)-(int:maxID)/(int:ID)/([lsc])/([lc]|v\\d+)/(:objectname)/(:filename)", RawOutput = true)]
        public void DownloadFileDefaultPath(string typeID, string minID, string maxID, string objectID, string versionType, string version, string objectname, string filename)
        {
            CyviRelAPI.ObjectVersion objectVersion = GetObjectVersionByPathParams(typeID, objectID, versionType, version);
            CyviRelAPI.ObjectFile objectFile = null;
            foreach (ObjectFile file in objectVersion.Files)
            {
                string filenameCandidate = file.Title;
                if (!string.IsNullOrEmpty(file.Extension))
                {
                    filenameCandidate += "." + file.Extension;
                }
                // File names are matched without regard to case, as title plus "." plus extension,
                // or the title alone if there is no extension.
                if (filename.ToLower() == filenameCandidate.ToLower())
                {
                    objectFile = file;
                    break;
                }
            }

            if (objectFile == null)
            {
                throw new NotFoundException(string.Format("Object {0} (ID {1}, Version {2}) does not contain file named {3}.", objectVersion.Title, objectVersion.ObjVer.ID, objectVersion.ObjVer.Version, filename));
            }

            DownloadFile(objectVersion, objectFile);
        }

        /// <summary>
        /// Gets the object version based on the URL parameters
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="ID">Object ID.</param>
        /// <param name="versionType">Object version type, &quot;l&quot; stands for latest. Required if version is not specified.</param>
        /// <param name="version">Specific object version, given as v followed by id, such as &quot;v6&quot;. Required if version type is not specified</param>
        /// <returns></returns>
        protected ObjectVersion GetObjectVersionByPathParams(string typeID, string objectID, string versionType, string version)
        {
            bool usingLatest = versionType == "l";
            if (!usingLatest)
            {
                // A specific version is written as "v" followed by the number, such as "v6"; the
                // "v" is stripped before parsing.
                if (version[0] != 'v')
                {
                    throw new ArgumentException("The version argument must start with 'v' when referring to a specific version");
                }
                string versionID = version.Substring(1);
                ObjVer ver = Parser.GetObjVer(typeID, objectID, versionID);
                return LogicContext.Vault.ObjectOperations.GetObjectInfo(ver, false);
            }
            else
            {
                ObjVer ver = Parser.GetObjVer(typeID, objectID, "latest", true);
                return LogicContext.Vault.ObjectOperations.GetObjectInfo(ver, true);
            }
        }

        #endregion

        #region /objects/type/ID/version/files;name/filename

        /// <summary>
        /// Downloads a file of a multi-file object.
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="objectID">Object ID.</param>
        /// <param name="version">Version ID or &quot;latest&quot;.</param>
        /// <param name="filename">Filename to retrieve.</param>
        [RestMethod("/objects/(int:TypeID)/(int:ID)/(latest)/files;name/(:fileName)", RawOutput = true)]
        [RestMethod("/objects/(int:TypeID)/(int:ID)/(int:version)/files;name/(str:fileName)", RawOutput = true)]
        public void DownloadFileWithFilename(string typeID, string objectID, string version, string filename)
        {
            ObjVer requestedObjVer = Parser.GetObjVer(typeID, objectID, version, true);

            ObjectVersion objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(requestedObjVer, requestedObjVer.Version == -1, false);

            ObjectFile fileToDownload = null;
            foreach (ObjectFile file in objectVersion.Files)
            {
                var testedFileName = file.Title;
                if (!string.IsNullOrEmpty(file.Extension))
                {
                    testedFileName = testedFileName + "." + file.Extension;
                }
                if (filename.ToLower() == testedFileName.ToLower())
                {
                    fileToDownload = file;
                    break;
                }
            }
            if (fileToDownload != null)
            {
                DownloadFile(objectVersion, fileToDownload);
            }
            else
            {
                throw new NotFoundException(String.Format("Object '{0}' (ID: {1}, Version: {2}) has no file named '{3}'", objectVersion.Title, objectVersion.ObjVer.ID, objectVersion.ObjVer.Version, filename));
            }
        }

        #endregion

        #region /objects/type/ID/version/files/fileID/{download} or ../{filename}

        /// <summary>
        /// Downloads an object version based on its unique object ID and file ID.
        /// Request format: /objects/*type*/*id*/*version*/files/*fileID*/*filename*
        /// </summary>
        /// <param name="typeID">Object type parameter string.</param>
        /// <param name="objectID">Object ID parameter string.</param>
        /// <param name="version">Version ID parameter string.</param>
        [RestMethod("/objects/(int:TypeID)/(int:ID)/(latest)/files/(int:FileID)/download", RawOutput = true)]
        [RestMethod("/objects/(int:TypeID)/(int:ID)/(int:Version)/files/(int:FileID)/download", RawOutput = true)]
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/content", RawOutput = true)]
        public void DownloadFile(string typeID, string objectID, string version, string fileID)
        {
            ObjVer requestedObjVer = Parser.GetObjVer(typeID, objectID, version, true);

            ObjectVersion objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(requestedObjVer, requestedObjVer.Version == -1, false);


            ObjectFile objectFile = Parser.GetFile(objectVersion, fileID);
            DownloadFile(objectVersion, objectFile);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Output the file as the HTTP response.
        /// </summary>
        /// <param name="objectVersion">The object version.</param>
        /// <param name="objectFile"></param>
        protected void DownloadFile(ObjectVersion objectVersion, ObjectFile objectFile)
        {
            // Output is not buffered so that each block goes to the client as it is read instead
            // of the whole file being held in memory.
            HttpContext.Response.BufferOutput = false;
            HttpContext.Response.Buffer = false;

            string filename = objectFile.Title;
            filename = Helper.EncodeDocumentFileName(filename);

            if (!String.IsNullOrEmpty(objectFile.Extension))
                filename = String.Format("{0}.{1}", filename, objectFile.Extension);

            // A checked-out version whose file was last written before the checkout time has file
            // content that is not its own yet, so a static version may be served instead.
            if (objectVersion.ThisVersionCheckedOut && objectFile.LastWriteTimeUtc < objectVersion.CheckedOutAtUtc)
            {
                // Check-ing out a file changes the LastWriteTime to 1.1.0001 at midnight.
                // The bug in the CyviRel API that causes this is fixed in 9.3 SP6 and 10.0 SP1
                if (objectFile.LastWriteTimeUtc.TimeOfDay.TotalSeconds != 0)
                {
                    // Find the latest static object version and download it.
                    ObjVer latestVersion = LogicContext.Vault.ObjectOperations.GetLatestObjVer(objectVersion.ObjVer.ObjID, false, false);
                    objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(latestVersion, false, false);
                    // The file is looked up again by ID so that the file version matches the newly
                    // fetched object version.
                    objectFile = Parser.GetFile(objectVersion, objectFile.ID);
                }
            }
            string ifModifiedSinceHeaderValue = HttpContext.Request.Headers["If-Modified-Since"];
            string ifNoneMatch = HttpContext.Request.Headers["If-None-Match"];
            // The conditional check runs if either header is present; a header that is missing or
            // does not parse leaves the result true, so one matching header is enough for a 304.
            if (!String.IsNullOrEmpty(ifModifiedSinceHeaderValue) || !String.IsNullOrEmpty(ifNoneMatch))
            {
                bool valueFound = true;
                DateTime lastChange;
                if (DateTime.TryParse(ifModifiedSinceHeaderValue, out lastChange))
                {
                    // The time must equal the file change time exactly; a later If-Modified-Since
                    // value still counts as changed.
                    valueFound &= lastChange == objectFile.ChangeTimeUtc;
                }
                int version = -1;
                // If-None-Match is compared as a plain integer against the object version, the
                // ETag that is sent below, so a quoted ETag never parses and has no effect.
                if (Int32.TryParse(ifNoneMatch, out version))
                {
                    valueFound &= version == objectVersion.ObjVer.Version;
                }
                if (valueFound)
                {
                    HttpContext.Response.StatusCode = 304;
                    HttpContext.Response.SuppressContent = true;
                    return;
                }
            }

            FileDownloadSession file = LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_Begin(objectFile.ID, objectFile.Version);
            long offset = 0;
            long size = file.FileSize;

            HttpContext.Response.ContentType = MimeMapping.GetMimeMapping("." + objectFile.Extension) ?? "application/octet-stream";
            HttpContext.Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");

            bool usingMac = GetBooleanParameter("mac", false);

            string skey = HttpContext.Request.Headers["X-Hmac"];
            HMAC mac = null;
            if (!string.IsNullOrEmpty(skey))
            {
                // A key sent in X-Hmac takes precedence over the "mac" query parameter; it is
                // decrypted with the application's key manager before use.
                byte[] key = RSAKeyManager.AccessKeyManager(LogicContext.Application).Decrypt(skey, false);
                mac = new HMACSHA256(key);
            }
            else if (usingMac)
            {
                mac = LogicContext.GetFileTransferMACCipher();
            }

            if (mac != null)
            {
                // +length of MAC.
                size += mac.HashSize / 8;
                if (!mac.CanTransformMultipleBlocks)
                {
                    throw new SystemException();
                }
            }

            HttpContext.Response.AppendHeader("Content-Length", size.ToString());

            // Set the caching mechanisms
            // To match Web Access
            HttpContext.Response.Cache.SetETag(objectVersion.ObjVer.Version.ToString());
            HttpContext.Response.Cache.SetLastModified(objectFile.ChangeTimeUtc.ToLocalTime());

            while (file.FileSize - offset > 0)
            {
                int blockSize = (int)Math.Min(512000, file.FileSize - offset);
                // Each block is at most 512000 bytes; a 1200000-byte file is read as 512000,
                // 512000 and 176000, and offset is where the next read starts.
                var bytes = (byte[])LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(file.DownloadID, blockSize, offset);
                if (mac != null)
                {
                    // The hash is fed block by block while streaming so the whole file never needs
                    // to be held in memory; the output buffer is the input itself, so the bytes
                    // sent are unchanged.
                    mac.TransformBlock(bytes, 0, bytes.Length, bytes, 0);
                }
                HttpContext.Response.OutputStream.Write(bytes, 0, bytes.Length);
                HttpContext.Response.Flush();
                offset += bytes.Length;
            }
            // This read starts at the end of the file, after the last full block.
            LogicContext.Vault.ObjectFileOperations.DownloadFileInBlocks_ReadBlock(file.DownloadID, 1, offset);

            if (mac != null)
            {
                byte[] empty = new byte[0];
                // With every block already fed in, finishing on an empty input must return no
                // bytes; anything else would break the length declared in Content-Length.
                byte[] tmp = mac.TransformFinalBlock(empty, 0, 0);
                if (tmp.Length != 0)
                {
                    throw new SystemException();
                }
                byte[] hash = mac.Hash;
                // The hash written after the body must be exactly as long as the amount added to
                // Content-Length, or the response length would not match its header.
                if (hash.Length != mac.HashSize / 8)
                {
                    throw new SystemException();
                }
                HttpContext.Response.OutputStream.Write(hash, 0, hash.Length);
                HttpContext.Response.Flush();
            }
        }

        /// <summary>
        /// Uploads all the form files on the request, and returns the upload identifiers of the uploaded files
        /// </summary>
        /// <param name="singleFileMode"></param>
        /// <returns></returns>
        protected Union<UploadInfo, UploadInfo[]> UploadFormFiles(bool singleFileMode)
        {
            var result = new List<UploadInfo>();

            // By position: several files may share one field name.
            for (int i = 0; i < HttpContext.Request.Files.Count; i++)
            {
                var file = HttpContext.Request.Files[i];
                var fileStream = file.InputStream;
                string filename = Path.GetFileName(file.FileName);
                string extension = "";
                // The text after the last dot becomes the extension and is cut off the title;
                // "a.b.pdf" gives title "a.b" and extension "pdf", and a name with no dot keeps an
                // empty extension.
                var lastDot = filename.LastIndexOf('.');
                if (lastDot > -1)
                {
                    extension = filename.Substring(lastDot + 1);
                    filename = filename.Remove(lastDot);
                }
                var size = file.ContentLength;

                var uploadID = UploadFileToCyviRel(fileStream, size);

                UploadInfo upload = new UploadInfo(uploadID, filename, extension, size);

                // In single-file mode the first form file is returned at once and any others are
                // not uploaded.
                if (singleFileMode)
                {
                    return new Union<UploadInfo, UploadInfo[]>(upload);
                }
                else
                {
                    result.Add(upload);
                } 
            }
            // Reached in single-file mode only when the form contains no files at all.
            if (singleFileMode)
            {
                // This was checked when the method was called.
                throw new ArgumentException("The file is required when posting files in single file mode");
            }

            return new Union<UploadInfo, UploadInfo[]>(result.ToArray());
        }

        /// <summary>
        /// Uploads the content from the stream to CyviRel as a temporary file
        /// </summary>
        /// <param name="inputStream">The stream to read the data from.</param>
        /// <param name="size">Number of bytes that should be read</param>
        /// <returns>The CyviRel internal ID for the uploaded temporary file.</returns>
        protected int UploadFileToCyviRel(Stream inputStream, long size)
        {
            return UploadFileToCyviRel(inputStream, size, LogicContext.Vault.ObjectFileOperations.UploadFileBlockBegin_32bit());
        }

        /// <summary>
        /// Uploads the content from the stream to CyviRel
        /// </summary>
        /// <param name="inputStream">The stream to read the data from.</param>
        /// <param name="size">Number of bytes that should be read</param>
        /// <param name="uploadID">The CyviRel internal identifier for the upload session</param>
        /// <param name="startOffset">Where in the upload session the content goes</param>
        /// <returns>The CyviRel internal ID for the uploaded temporary file.</returns>
        protected int UploadFileToCyviRel(Stream inputStream, long size, int uploadID, long startOffset = 0)
        {
            int bufferSize = 512000;
            byte[] data = new byte[bufferSize];
            int bytesRead = 0;
            // The file offset is an int, so sizes beyond Int32.MaxValue cannot be tracked by this
            // loop.
            int fileOffset = 0;

            // Read the file in 512kB chunks
            while (fileOffset < size)
            {
                // The last chunk is cut down to the bytes that remain; for size 1200000 the reads
                // are 512000, 512000 and 176000.
                var oneBufferSize = Math.Min(bufferSize, (int)(size - fileOffset));
                if (data.Length != oneBufferSize)
                {
                    // The buffer is resized so that its length always equals the requested count,
                    // because the whole array is passed to UploadFileBlock.
                    data = new byte[oneBufferSize];
                }
                // Read may return fewer bytes than asked; the offset only moves by bytesRead, so a
                // short read is completed by the next loop pass.
                bytesRead = inputStream.Read(data, 0, oneBufferSize);
                // A body that ends early (a client that aborted) reads nothing, and the offset would never move.
                if (bytesRead == 0)
                    throw new EndOfStreamException(string.Format("The request ended after {0} of {1} bytes.", fileOffset, size));
                // Send the chunk to the server
                LogicContext.Vault.ObjectFileOperations.UploadFileBlock(uploadID, bytesRead, startOffset + fileOffset, data);
                fileOffset += bytesRead;
            }

            return uploadID;
        }

        #endregion

        #region /objects/type/objectID/versionID/files/ GET

        /// <summary>
        /// Gets the list of files in object version. For a single-file object, the target file is always the first.
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="objectID">Object ID.</param>
        /// <param name="version">Version ID or &quot;latest&quot;.</param>
        /// <returns>Array of properties for the files</returns>
        [RestMethod("/objects/(type)/(objectid)/(version)/files", Method = "GET")]
        public WebStructs.ObjectFile[] GetFiles(string typeID, string objectID, string version)
        {
            CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeID, objectID, version, false);
            CyviRelAPI.ObjectFiles files = LogicContext.Vault.ObjectFileOperations.GetFiles(objVer);
            return files.Cast<CyviRelAPI.ObjectFile>().Select(of => new WebStructs.ObjectFile(of)).ToArray();
        }

        #endregion

        #region /objects/type/objectID/versionID/files/fileID GET
        /// <summary>
        /// Gets the file information for a file within a multi-file document.
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="objectID">Object ID.</param>
        /// <param name="version">Version ID or &quot;latest&quot;.</param>
        /// <param name="fileID">File ID.</param>
        /// <returns>Props of the file</returns>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)", Method = "GET")]
        public WebStructs.ObjectFile GetFileInfo(string typeID, string objectID, string version, string fileIDParam)
        {
            ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
            int fileId = Parser.ParseInteger(fileIDParam, "fileId");
            var files = LogicContext.Vault.ObjectFileOperations.GetFiles(objVer);
            // Single throws if no file or more than one file has this ID.
            var file = files.Cast<ObjectFile>().Single(f => f.ID == fileId);
            return new WebStructs.ObjectFile(file);
        }
        #endregion


        #region /objects/type/objectID/versionID/files/fileID DELETE
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(id)", Method = "DELETE")]
        public WebStructs.ObjectVersion DeleteFile(string typeID, string objectID, string version, string fileIDParam)
        {
            int fileId = Parser.ParseInteger(fileIDParam, "fileId");
            ObjVer objVer = Parser.GetObjVer(typeID, objectID, version);
            // The file is looked up first, so an unknown file ID fails before anything is removed.
            var confirmation_file = this.GetFileInfo(typeID, objectID, version, fileIDParam);

            return new WebStructs.ObjectVersion(LogicContext.Vault.ObjectFileOperations.RemoveFile(objVer, confirmation_file.toMFType()));
        }

        #endregion


        #region /objects/type/objectID/version/files/fileID/title GET
        /// <summary>
        /// Gets the file name of a file within a multi-file document.
        /// </summary>
        /// <param name="typeID">Object type ID.</param>
        /// <param name="objectID">Object ID.</param>
        /// <param name="version">Version ID or &quot;latest&quot;.</param>
        /// <param name="fileID">File ID.</param>
        /// <returns></returns>
        [RestMethod("/objects/(type)/(objectid)/(version)/files/(file)/title", Method = "GET")]
        public string GetFileName(string typeID, string objectID, string version, string fileID)
        {
            // Get the requested object.
            ObjVer requestedObjVer = Parser.GetObjVer(typeID, objectID, version, true);

            // Get the object version
            ObjectVersion objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(requestedObjVer, requestedObjVer.Version == -1, false);

            // Get the file
            ObjectFile objectFile = Parser.GetFile(objectVersion, fileID);

            return objectFile.Title;
        }

        #endregion


        #region /files/upload POST - Start Upload

        /// <summary>
        /// For large uploads, use Start Uploading a File which will give you an uploadId. With the uploadId, you can start chunked file upload.
        /// </summary>
        /// <param name="startUpload"></param>
        /// <returns></returns>
        [RestMethod("/files/upload", Method = "POST")]
        public UploadInfo StartUploadSession(UploadInfo startUpload)
        {

            // The upload session ID is stored in the given object and sent back, so the client can
            // post blocks to it.
            startUpload.UploadID = LogicContext.Vault.ObjectFileOperations.UploadFileBlockBegin_32bit();

            return startUpload;
        }

        #endregion

        #region /files/upload/{uploadID} POST - Upload Block


        /// <summary>
        /// Uploads the file in a binary merode to the server
        /// </summary>
        /// <param name="uploadID">The ID of the upload to use.</param>
        /// <returns></returns>
        [RestMethod("/files/upload/(id)", Method = "POST")]
        public UploadInfo UploadBlock(string uploadID)
        {
            // Each call writes its body after the bytes that earlier calls posted to the same session.
            long offset = Convert.ToInt64(LogicContext.Session["UploadOffset" + uploadID] ?? 0L);
            UploadInfo startUpload = new UploadInfo(UploadFileToCyviRel(HttpContext.Request.InputStream, HttpContext.Request.ContentLength, Convert.ToInt32(uploadID), offset), null, null, HttpContext.Request.ContentLength);
            LogicContext.Session["UploadOffset" + uploadID] = offset + HttpContext.Request.ContentLength;

            return startUpload;
        }

        #endregion

        #region /objects/{type}/{id}/{version}/files/{id} PUT


        /// <summary>
        /// Replaces file content based on file ID.
        /// <para />
        /// The object is first checked out and checked in after the operation. Transactional requests are not supported.
        /// <para />
        /// Accepted content types are any and form-data.
        /// <para />
        /// There must be exactly one file present on form data.
        /// </summary>
        /// <param name="typeID">Object type ID</param>
        /// <param name="id">Object ID</param>
        /// <param name="version">Object version</param>
        /// <param name="fileIDstr">File ID. File must be present on the object version. </param>
        /// <returns>Object information</returns>
        [RestMethod("/objects/(int:TypeID)/(id:objectID)/(ver:version)/files/(int:FileID)/upload", Method = "PUT")]
        public WebStructs.ObjectVersion ReplaceFile(string typeID, string id, string version, string fileIDstr, UploadInfo replacedFileInfo)
        {
            var pa = new Utils.IDParser(LogicContext);

            ObjVer requestedObjVer = pa.GetObjVer(typeID, id, version, true);

            int fileID = pa.ParseInteger(fileIDstr, "File ID");

            string title = null;
            string filename = null;
            string extension = null;
            foreach (string f in HttpContext.Request.Files)
            {
                var file = HttpContext.Request.Files[f];
                var fileStream = file.InputStream;
                filename = Path.GetFileName(file.FileName);
                Convert.ToInt32(replacedFileInfo.Extension);
            }

            ObjectVersion objVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(requestedObjVer, requestedObjVer.Version == -1, false);

            using (var scope = new Utils.CheckOutScope(LogicContext, objVersion))
            {
                FileVer fver = null;
                foreach (ObjectFile fl in objVersion.Files)
                {
                    if (fl.ID == fileID)
                    {
                        fver = fl.FileVer;
                        title = fl.Title;
                        // Extension is always null here, so the file keeps its stored title and
                        // extension.
                        if (extension != null)
                        {
                            break;
                        }
                        extension = fl.Extension;
                        break;
                    }
                }

                if (fver == null)
                {
                    throw new ArgumentException(string.Format("File ID {0} is not present on object ID {1}, version {2}, type {3}.", fileID, requestedObjVer.ID, requestedObjVer.Version, requestedObjVer.Type));
                }

                Stream inputStream;
                long contentLength;

                if (HttpContext.Request.ContentType.StartsWith("multipart/form-data"))
                {
                    if (HttpContext.Request.Files.Count != 1)
                    {
                        throw new ArgumentException("There must be exactly one file present in the request when replacing file");
                    }

                    inputStream = HttpContext.Request.Files[0].InputStream;
                    contentLength = HttpContext.Request.Files[0].ContentLength;
                }
                else
                {
                    inputStream = HttpContext.Request.InputStream;
                    contentLength = HttpContext.Request.ContentLength;
                }

                // Content and its size come from a session the client uploaded earlier.
                var uploadID = Convert.ToInt32(replacedFileInfo.UploadID);

                LogicContext.Vault.ObjectFileOperations.UploadFileCommit(uploadID, fver.ID, fver.Version, replacedFileInfo.Size.Value);

                LogicContext.Vault.ObjectFileOperations.RenameFile(scope.ObjectVersion.ObjVer, fver, title, extension);
                scope.Commit();

                ObjectVersion objectVersionInfo;
                if (scope.ObjectVersion.ObjectCheckedOut)
                {
                    objectVersionInfo = LogicContext.Vault.ObjectOperations.GetObjectInfo(scope.ObjectVersion.ObjVer, false, false);
                }
                else
                {
                    objectVersionInfo = scope.ObjectVersion;
                }

                return new WebStructs.ObjectVersion(objectVersionInfo);
            }
        }
        #endregion

        /// <summary>
        /// Lists the flags that can be given to <see cref="PRIVITOR.Extension.RPNExtensionMethods.FileContent"/>.
        /// </summary>
        public enum enumFileDownloadFlags
        {
            /// <summary>
            /// Flags are powers of two so that they can be combined.
            /// </summary>
            efdfNone = 0,
            efdfHMACSHA256 = 1
        }
    }

    #endregion


}
