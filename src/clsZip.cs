/*
 * Stores one file as a single-entry ZIP archive and restores it. Each method returns false instead
 * of throwing, both for a non-empty password and for any exception, so callers see only success or
 * failure.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace LDProgrammer
{
    /// <summary>
    /// ロジックのバックアップ用 ZIP 圧縮・解凍 (1 ファイル 1 エントリ)。
    /// System.IO.Compression はパスワード付き ZIP を扱えないため、パスワードは "" (なし) のみ。
    /// </summary>
    public class clsZip
    {
        /// <summary>
        /// file を 1 エントリだけの ZIP ファイル zip にする。
        /// </summary>
        public static bool Compression(string file, string zip, string password)
        {
            // The check runs before any file is opened, and a null password also returns false.
            if (password != "") return false;
            try
            {
                // FileMode.Create replaces an existing archive of the same name.
                using (FileStream fs = new FileStream(zip, FileMode.Create))
                using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    // The entry is named after the text following the last '\' or '/', so
                    // "dir\prog.ld" is stored as "prog.ld". A name with neither separator keeps
                    // its full text, since -1 plus 1 is 0.
                    ZipArchiveEntry entry = archive.CreateEntry(file.Substring(file.LastIndexOfAny(new char[] { '\\', '/' }) + 1));
                    using (Stream dst = entry.Open())
                    using (FileStream src = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        src.CopyTo(dst);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ZIP ファイル zip の最初のエントリを file に書き出す。
        /// </summary>
        public static bool Decompression(string zip, string file, string password)
        {
            if (password != "") return false;
            try
            {
                using (FileStream fs = new FileStream(zip, FileMode.Open, FileAccess.Read))
                using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Read))
                {
                    // An empty archive returns false before the output file is created.
                    if (archive.Entries.Count == 0) return false;
                    // Only the first entry is read, and any others are ignored.
                    using (Stream src = archive.Entries[0].Open())
                    using (FileStream dst = new FileStream(file, FileMode.Create))
                    {
                        src.CopyTo(dst);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
