using System;
using System.Collections.Generic;
using System.IO;
using ZENRIVAN.General.ComFramework.Exceptions;
using ZENRIVAN.General.ComFramework.Files.Texts;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.ComFramework.Files
{
    /// <summary>
    ///   파일 검색 및 관리용 유틸리티 클래스.
    /// </summary>
    public static class CgFileUtil
    {
        //==================================================
        // Static Properties...
        //==================================================

        /// <summary>
        ///   사용할 수 없는 경로 관련 문자들.
        /// </summary>
        public static char[] InvalidPathChars = { '\\', '/', ':', '*', '?', '\"', '<', '>', '|' };

        /// <summary>
        ///   사용할 수 없는 경로 관련 문자들 문자열.
        /// </summary>
        public static string InvalidPathString
        {
            get
            {
                // Display form of InvalidPathChars, separated by spaces for messages.
                return @"\ / : * ? "" < > |";
            }
        }

        //==================================================
        // Methods...
        //==================================================

        #region Public File/Folder Manage Methods...

        /// <summary>
        ///   지정된 파일을 삭제합니다.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <returns>
        ///   파일 삭제 성공시 참. 실패시 거짓.
        /// </returns>
        public static bool Delete(string path)
        {
            bool result = true;
            try
            {
                // File.Delete does not throw for a missing file, so deleting a nonexistent path
                // reports true.
                File.Delete(path);
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        ///   지정된 파일을 다른 곳으로 복사합니다.
        /// </summary>
        /// <param name="source">파일을 복사할 원본 경로.</param>
        /// <param name="destination">원본을 복사할 대상 경로.</param>
        /// <param name="isOverwrite">대상 이미 존재할 경우 덮어씌우기 허용.</param>
        /// <returns>
        ///   파일 복사 성공시 참. 실패시 거짓.
        /// </returns>
        public static bool Copy(string source, string destination, bool isOverwrite)
        {
            bool result = true;
            try
            {
                File.Copy(source, destination, isOverwrite);
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        ///   지정된 파일을 다른 곳으로 이동합니다.
        /// </summary>
        /// <param name="source">파일을 이동할 원본 경로.</param>
        /// <param name="destination">원본을 이동할 대상 경로.</param>
        /// <returns>이동 성공시 참. 실패시 거짓.</returns>
        public static bool Move(string source, string destination)
        {
            bool result = true;
            try
            {
                File.Move(source, destination);
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        ///   지정한 경로가 기존에 존재하는지의 여부 판단.
        /// </summary>
        /// <param name="path">확인하고자 하는 파일 경로.</param>
        /// <returns>해당 경로가 파일과 일치할 경우 참. 그렇지 않으면 거짓.</returns>
        public static bool IsExists(string path)
        {
            bool result = false;
            try
            {
                result = File.Exists(path);
            }
            catch (Exception ex)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        ///   파일의 용량 확인.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <returns>
        ///   입력한 파일의 용량. 실패시 long.MinValue.
        /// </returns>
        public static long GetSize(string path)
        {
            // long.MinValue marks failure, which keeps it distinct from a real zero-byte file.
            long result = long.MinValue;
            try
            {
                FileInfo source = new FileInfo(path);
                result = source.Length;
            }
            catch (Exception ex)
            {
                result = long.MinValue;
            }
            return result;
        }

        /// <summary>
        ///   파일의 용량 확인. KB 단위.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <returns>입력한 파일의 용량. 실패시 long.MinValue.</returns>
        public static double GetSizeByKB(string path)
        {
            double result = GetSize(path);
            // Only positive sizes are divided: 2048 bytes gives 2.0. Zero and the long.MinValue
            // failure marker pass through unchanged.
            if (result > 0)
            {
                result /= (double)1024;
            }
            return result;
        }

        /// <summary>
        ///   해당 파일의 생성 시간을 본다.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <returns>
        ///   해당 파일에 대한 생성 시간. 실패시 DateTime.MinValue.
        /// </returns>
        public static DateTime GetCreationTime(string path)
        {
            DateTime result = DateTime.MinValue;
            try
            {
                // A missing file returns a fixed placeholder time instead of throwing. MinValue
                // therefore marks only exceptions such as invalid path syntax.
                result = File.GetCreationTime(path);
            }
            catch (Exception ex)
            {
                result = DateTime.MinValue;
            }
            return result;
        }

        /// <summary>
        ///   해당 파일의 마지막 접근 시간을 본다.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <returns>
        ///   해당 파일에 대한 마지막 접근 시간. 실패시 DateTime.MinValue.
        /// </returns>
        public static DateTime GetLastAccessTime(string path)
        {
            DateTime result = DateTime.MinValue;
            try
            {
                result = File.GetLastAccessTime(path);
            }
            catch (Exception ex)
            {
                result = DateTime.MinValue;
            }
            return result;
        }

        /// <summary>
        ///   해당 파일에 대한 최종 수정일을 본다.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <returns>해당 파일에 대한 최종 수정일.</returns>
        public static DateTime GetLastWriteTime(string path)
        {
            DateTime result = DateTime.MinValue;
            try
            {
                result = File.GetLastWriteTime(path);
            }
            catch (Exception e)
            {
                result = DateTime.MinValue;
            }
            return result;
        }

        #endregion

        #region Public Path Methods...

        /// <summary>
        ///   경로를 합친다.
        /// </summary>
        /// <param name="path1">경로 1.</param>
        /// <param name="path2">경로 2.</param>
        /// <returns>
        ///   합쳐진 경로.
        /// </returns>
        public static string JoinPath(this string path1, string path2)
        {
            string result = null;
            try
            {
                result = Path.Combine(path1, path2);
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   경로 중 디렉토리 정보 부분을 얻는다.
        /// </summary>
        /// <param name="path">경로.</param>
        /// <returns>
        ///   경로를 제외한 디렉토리 정보 문자열.
        /// </returns>
        public static string GetDirectory(string path)
        {
            string result = null;
            try
            {
                result = Path.GetDirectoryName(path);
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   경로 중 파일 기본이름 부분을 얻는다.
        /// </summary>
        /// <param name="path">경로.</param>
        /// <returns>
        ///   기본이름 문자열.
        /// </returns>
        public static string GetBaseName(string path)
        {
            string result = null;
            try
            {                
                result = Path.GetFileNameWithoutExtension(path);
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   경로 중 파일 이름을 얻는다.
        /// </summary>
        /// <param name="path">경로.</param>
        /// <returns>
        ///   파일 이름 문자열.
        /// </returns>
        public static string GetFileName(string path)
        {
            string result = null;
            try
            {
                result = Path.GetFileName(path);
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   경로 중 확장자 부분을 얻는다.
        /// </summary>
        /// <param name="path">경로.</param>
        /// <returns>
        ///   확장자 문자열.
        /// </returns>
        public static string GetExtension(string path)
        {
            string result = null;
            try
            {                
                result = Path.GetExtension(path);
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   경로를 절대 경로로 변환합니다.
        /// </summary>
        /// <param name="baseDirectory">
        ///   경로를 만들기 위한 기준 디렉토리.
        /// </param>
        /// <param name="path">
        ///   변환하고자 하는 경로.
        /// </param>
        /// <remarks>
        ///   기본 경로를 C:\Test라고 하고 path가 만약 설정입니다.txt일 경우 
        ///   C:\Test\설정입니다.txt의 결과가 리턴됩니다.
        /// </remarks>
        public static string ToAbsolutePath(string baseDirectory, string path)
        {
            string result = null;
            try
            {                
                // The trailing backslash makes Uri treat the base as a directory. Without it the
                // last segment is replaced: base C:\Test with a.txt would give C:\a.txt.
                bool isExists = baseDirectory.EndsWith(@"\");
                if (!isExists)
                {
                    baseDirectory += @"\";
                }

                Uri baseUri = new Uri(baseDirectory);
                result = new Uri(baseUri, path).LocalPath;
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   경로를 상대 경로로 변환합니다.
        /// </summary>
        /// <param name="baseDirectory">
        ///   경로를 만들기 위한 기준 디렉토리.
        /// </param>
        /// <param name="path">
        ///   변환하고자 하는 경로.
        /// </param>
        /// <remarks>
        ///   기본 경로를 C:\Test라고 하고 path가 만약 C:\Test\설정입니다.txt일 경우 
        ///   설정입니다.txt의 결과가 리턴됩니다.
        /// </remarks>
        public static string ToRelativePath(string baseDirectory, string path)
        {
            string result = null;
            try
            {
                bool isExists = baseDirectory.EndsWith(@"\");
                if (!isExists)
                {
                    baseDirectory += @"\";
                }

                Uri baseUri = new Uri(baseDirectory);
                Uri pathUri = new Uri(path);
                Uri relativeUri = baseUri.MakeRelativeUri(pathUri);
                // MakeRelativeUri escapes characters, for example a space as %20. The result is
                // decoded and then turned into a Windows-style path.
                result = Uri.UnescapeDataString(relativeUri.ToString());
                result = result.Replace('/', '\\');
                // When the two paths share no root, the result is an absolute file URI, and its
                // local path is used instead.
                if (relativeUri.IsAbsoluteUri)
                {
                    result = relativeUri.LocalPath;
                }
            }
            catch (Exception ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        ///   두개의 경로가 일치하는지의 여부 판단.
        /// </summary>
        /// <param name="path1">첫번째 경로.</param>
        /// <param name="path2">두번째 경로.</param>
        /// <returns>일치할 경우 참. 아닐 경우 거짓.</returns>
        public static bool IsPathEquals(string path1, string path2)
        {
            return CgStringUtil.IsEquals(path1, path2, true);
        }

        /// <summary>
        ///   주어진 경로가 유효한지의 여부 확인.
        /// </summary>
        /// <param name="path">경로.</param>
        /// <returns>
        ///   유효하면 참. 그렇지 않으면 거짓.
        /// </returns>
        public static bool IsValidPath(this string path)
        {
            bool result = true;
            try
            {
                // Only syntax is checked; the path need not exist.
                Path.GetFullPath(path);
            }
            catch (Exception ex)
            {
                result = false; // invalid full path.
            }
            return result;
        }

        /// <summary>
        ///   주어진 이름이 유효한지의 여부 확인.
        /// </summary>
        /// <param name="name">이름.</param>
        /// <returns>
        ///   유효하면 참. 그렇지 않으면 거짓.
        /// </returns>
        public static bool IsValidName(string name)
        {
            if (CgStringUtil.IsNE(name))
            {
                return false; // Name is NULL or whitespace.
            }
            // A name must be non-blank and contain none of these characters, so "a/b" and "c:"
            // both fail.
            foreach (char c in InvalidPathChars)
            {
                int index = name.IndexOf(c);
                if (index >= 0)
                {
                    return false; // Failed to validate name.
                }
            }
            return true;
        }

        /// <summary>
        ///   원본 경로를 각 단위 경로별로 변환하여 리스트로 반환.
        /// </summary>
        /// <param name="path">원본 경로.</param>
        /// <returns>리스트 형태로 반환된 원본 경로.</returns>
        public static List<string> SplitPath(this string path)
        {
            List<string> result = new List<string>();
            try
            {
                // Empty segments are kept: "\a\" gives "", "a", "".
                string[] source = path.Split(new char[] { '\\' });
                if (!CgInstanceUtil.IsNull(source))
                {
                    foreach (string item in source)
                    {
                        result.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // nothing...
            }
            return result;
        }

        #endregion

        #region Public File Stream Methods...

        /// <summary>
        ///   텍스트 파일로부터 텍스트를 군단위로 읽음.
        /// </summary>
        /// <param name="path">파일 경로.</param>
        /// <param name="encode">인코드.</param>
        /// <returns>읽은 텍스트 군.</returns>
        public static string ReadText(string path, System.Text.Encoding encode)
        {
            string result = null;

            // A failure while opening or reading yields null. The reader is disposed by the using
            // block either way.
            using (IgTextReader reader = new CgTextReader(path, encode))
            {
                try
                {
                    // 텍스트 파일 열기.
                    reader.Open();

                    // 텍스트 전체 읽기.
                    result = reader.ReadAll();
                }
                catch (Exception ex)
                {
                    result = null;
                }                
            }

            return result;
        }

        /// <summary>
        ///   텍스트 파일에 텍스트를 군단위로 기록함.
        /// </summary>
        /// <param name="text">텍스트 군.</param>
        /// <param name="path">파일 경로.</param>
        /// <param name="encode">인코드.</param>
        /// <param name="isAppend">추가 기록 모드.</param>
        /// <returns>성공 여부.</returns>
        public static bool WriteText(string text, string path, System.Text.Encoding encode, bool isAppend)
        {
            bool result = true;

            // A failure while opening or writing yields false. The writer is disposed by the using
            // block either way.
            using (IgTextWriter writer = new CgTextWriter(path, encode))
            {
                try
                {
                    // 텍스트 파일 열기.
                    writer.Open(isAppend);

                    // 텍스트 전체 쓰기.
                    writer.WriteAll(text);
                }
                catch (Exception ex)
                {
                    result = false;
                }
            }

            return result;
        }

        #endregion
    }
}
