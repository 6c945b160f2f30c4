// Stands in for the vault server's API (in production a COM library that talks to the server).
// Files of objects: list, add, remove, rename, upload in blocks and download in blocks.
// The bytes uploaded are the bytes downloaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class VaultObjectFileOperations : VaultOperationsBase
    {
        internal VaultObjectFileOperations(Vault vault) : base(vault) { }

        // upload and download sessions, process-wide like the server's
        private static readonly Dictionary<int, MemoryStream> uploads = new Dictionary<int, MemoryStream>();
        private static readonly Dictionary<int, byte[]> downloads = new Dictionary<int, byte[]>();
        private static int nextSession = 1;

        public ObjectFiles GetFiles(ObjVer ObjVer)
        {
            lock (Store.Lock)
            {
                var (o, v) = V.Find(ObjVer);
                var res = new ObjectFiles();
                foreach (var f in v.Files) res.Add(-1, Vault.ToObjectFile(f));
                return res;
            }
        }

        public FileVer AddEmptyFile(ObjVer ObjVer, string Title, string Extension) => AddFile(ObjVer, Title, Extension, "");

        /// <summary>Adds a file to the checked-out version, with the content of SourcePath when it names a file.</summary>
        public FileVer AddFile(ObjVer ObjVer, string Title, string Extension, string SourcePath)
        {
            lock (Store.Lock)
            {
                var (o, v) = CheckedOut(ObjVer);
                if (v.SingleFile && v.Files.Count >= 1) throw new COMException("A single-file document can't have more than one file.");
                var content = !string.IsNullOrEmpty(SourcePath) && File.Exists(SourcePath) ? File.ReadAllBytes(SourcePath) : new byte[0];
                var f = new FileData { ID = D.NextFileID(), Version = 1, Title = Title ?? "", Extension = Extension ?? "", Content = content, Changed = DateTime.UtcNow };
                v.Files.Add(f);
                return new FileVerClass { ID = f.ID, Version = f.Version };
            }
        }

        public ObjectVersion RemoveFile(ObjVer ObjVer, FileVer FileVer)
        {
            lock (Store.Lock)
            {
                var (o, v) = CheckedOut(ObjVer);
                var f = v.Files.FirstOrDefault(x => x.ID == FileVer.ID) ?? throw new COMException("The file " + FileVer.ID + " is not in " + o.Key + ".");
                if (v.SingleFile) throw new COMException("The file of a single-file document can't be removed.");
                v.Files.Remove(f);
                return V.Snapshot(o, v);
            }
        }

        public ObjectVersion RenameFile(ObjVer ObjVer, FileVer FileVer, string NewTitle, string NewExtension, bool UpdateTitleOfSingleFileObject = true)
        {
            lock (Store.Lock)
            {
                var (o, v) = CheckedOut(ObjVer);
                var f = Changing(o, v, FileVer);
                f.Title = NewTitle ?? "";
                f.Extension = NewExtension ?? "";
                if (UpdateTitleOfSingleFileObject && v.SingleFile && o.Type == (int)MFBuiltInObjectType.MFBuiltInObjectTypeDocument)
                    v.Values[(int)MFBuiltInPropertyDef.MFBuiltInPropertyDefNameOrTitle] = Store.Tv(MFDataType.MFDatatypeText, f.Title);
                return V.Snapshot(o, v);
            }
        }

        // ---- upload ----

        public int UploadFileBlockBegin()
        {
            lock (Store.Lock) { int id = nextSession++; uploads[id] = new MemoryStream(); return id; }
        }

        public int UploadFileBlockBegin_32bit() => UploadFileBlockBegin();

        public void UploadFileBlock(int UploadID, int BlockSize, long Offset, object Content)
        {
            lock (Store.Lock)
            {
                if (!uploads.TryGetValue(UploadID, out var ms)) throw new COMException("The upload session " + UploadID + " was not found.");
                var bytes = Content as byte[] ?? throw new COMException("The block content must be a byte array.");
                int n = Math.Min(BlockSize, bytes.Length);
                ms.Position = Offset;
                ms.Write(bytes, 0, n);
            }
        }

        /// <summary>Sets the uploaded bytes (the first Size of them) as the content of a file of a checked-out version.</summary>
        public void UploadFileCommit(int UploadID, int FileID, int FileVersion, long Size)
        {
            lock (Store.Lock)
            {
                if (!uploads.TryGetValue(UploadID, out var ms)) throw new COMException("The upload session " + UploadID + " was not found.");
                V.Check();
                var o = D.Objects.FirstOrDefault(x => x.CheckedOutTo == V.UserID && x.Latest.Files.Any(f => f.ID == FileID))
                        ?? throw new COMException("The file " + FileID + " is not in an object checked out to the current user.");
                var file = Changing(o, o.Latest, new FileVerClass { ID = FileID, Version = FileVersion });
                var all = ms.ToArray();
                if (Size > all.Length) throw new COMException("The upload has " + all.Length + " bytes, fewer than " + Size + ".");
                file.Content = all.Take((int)Size).ToArray();
                file.Changed = DateTime.UtcNow;
                uploads.Remove(UploadID);
            }
        }

        public void CloseUploadSession(int UploadID) { lock (Store.Lock) uploads.Remove(UploadID); }

        // ---- download ----

        public FileDownloadSession DownloadFileInBlocks_Begin(int File, int FileVersion)
        {
            lock (Store.Lock)
            {
                V.Check();
                var f = D.Objects.SelectMany(o => o.Versions).SelectMany(v => v.Files)
                            .Where(x => x.ID == File && (FileVersion == -1 || x.Version == FileVersion))
                            .OrderByDescending(x => x.Version).FirstOrDefault()
                        ?? throw new COMException("The file " + File + " version " + FileVersion + " was not found.");
                int id = nextSession++;
                downloads[id] = f.Content;
                return new FileDownloadSession { DownloadID = id, FileSize = f.Content.LongLength };
            }
        }

        /// <summary>Reads BlockSize bytes from Offset; a read that comes short of BlockSize (past the end) closes the session.</summary>
        public object DownloadFileInBlocks_ReadBlock(int DownloadID, int BlockSize, long Offset)
        {
            lock (Store.Lock)
            {
                if (!downloads.TryGetValue(DownloadID, out var content)) throw new COMException("The download session " + DownloadID + " was not found.");
                if (Offset < 0 || Offset > content.LongLength) throw new COMException("The offset " + Offset + " is outside the file.");
                int n = (int)Math.Max(0, Math.Min(BlockSize, content.LongLength - Offset));
                var block = new byte[n];
                Array.Copy(content, Offset, block, 0, n);
                if (n < BlockSize) downloads.Remove(DownloadID);
                return block;
            }
        }

        public object DownloadFileAsBytes(ObjVer ObjVer, FileVer FileVer) { lock (Store.Lock) { var (o, v) = V.Find(ObjVer); return (v.Files.FirstOrDefault(f => f.ID == FileVer.ID) ?? throw new COMException("The file " + FileVer.ID + " is not in " + o.Key + ".")).Content.ToArray(); } }

        // ---- helpers ----

        private (ObjectData, VersionData) CheckedOut(ObjVer ov)
        {
            var o = new VaultObjectOperations(V).CheckedOutToMe(ov);
            return (o, o.Latest);
        }

        /// <summary>The file about to change in the checked-out version: it gets a new file version the first time it changes in that version.</summary>
        private FileData Changing(ObjectData o, VersionData v, FileVer fv)
        {
            var f = v.Files.FirstOrDefault(x => x.ID == fv.ID) ?? throw new COMException("The file " + fv.ID + " is not in " + o.Key + ".");
            var prev = o.Versions.Where(x => x != v).SelectMany(x => x.Files).Where(x => x.ID == f.ID).Select(x => x.Version).DefaultIfEmpty(0).Max();
            if (f.Version <= prev)
            {
                var copy = f.Copy();
                copy.Version = prev + 1;
                v.Files[v.Files.IndexOf(f)] = copy;
                f = copy;
            }
            return f;
        }
    }
}
