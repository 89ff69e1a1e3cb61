/*
 * Wraps the Windows Forms Clipboard behind IgClipboardManager so callers can test, read and write
 * clipboard contents by .NET type, by the EgDataFormat enumeration, or through the typed audio,
 * file-list, image and text helpers. A private dictionary, filled once in the constructor, turns
 * each EgDataFormat value into the matching DataFormats name before any format-based call reaches
 * the clipboard. Reads by type or by format first check presence and return null when the data is
 * absent. Each write builds a fresh DataObject holding one entry, so it replaces whatever the
 * clipboard held before.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Drawings.Shapes;
using System.Collections.Generic;

namespace ZENRIVAN.General.WinFramework.Applications.Clipboards
{
    public abstract class AgClipboardManager : IgClipboardManager
    {
        /// <summary>
        /// Lookup from EgDataFormat to the DataFormats string name, holding the 21 pairs added in
        /// InitializeInstance; any value outside them makes the format-based members throw
        /// KeyNotFoundException from the indexer.
        /// </summary>
        private Dictionary<EgDataFormat, string> _formats;

        protected AgClipboardManager()
        {
            InitializeInstance();
        }

        ~AgClipboardManager()
        {
            // Nothing.
        }

        public bool HasData<T>()
        {
            // Mono returns no data object for an empty clipboard (Windows returns an empty one).
            IDataObject dataObject = Clipboard.GetDataObject();
            return dataObject != null && dataObject.GetDataPresent(typeof(T));
        }

        /// <summary>
        /// Checks presence under the format registered for the given type; a null data object, as
        /// Mono gives for an empty clipboard, yields false rather than an exception.
        /// </summary>
        public bool HasData(Type type)
        {
            IDataObject dataObject = Clipboard.GetDataObject();
            return dataObject != null && dataObject.GetDataPresent(type);
        }

        public bool HasData(EgDataFormat dataFormat)
        {
            IDataObject dataObject = Clipboard.GetDataObject();
            string format = _formats[dataFormat];
            return dataObject.GetDataPresent(format);
        }

        public bool HasAudio()
        {
            return Clipboard.ContainsAudio();
        }

        public bool HasFileDropList()
        {
            return Clipboard.ContainsFileDropList();
        }

        public bool HasImage()
        {
            return Clipboard.ContainsImage();
        }

        public bool HasText()
        {
            return Clipboard.ContainsText();
        }

        public bool HasText(TextDataFormat textDataFormat)
        {
            return Clipboard.ContainsText(textDataFormat);
        }

        /// <summary>
        /// Delegates to GetData(Type) and casts the result; when no data is present the null passes
        /// through for a reference type, while for a value type unboxing the null throws
        /// NullReferenceException.
        /// </summary>
        public T GetData<T>()
        {
            object data = GetData(typeof(T));
            return (T)data;
        }

        public object GetData(Type type)
        {
            object data = null;
            // Presence is tested through HasData first, so an absent entry or an empty clipboard
            // returns null instead of querying a missing data object.
            if (HasData(type))
            {
                IDataObject dataObject = Clipboard.GetDataObject();
                data = dataObject.GetData(type);
            }
            return data;
        }

        public object GetData(EgDataFormat dataFormat)
        {
            string format = _formats[dataFormat];
            object data = null;
            if (HasData(dataFormat))
            {
                IDataObject dataObject = Clipboard.GetDataObject();
                data = dataObject.GetData(format);
            }
            return data;
        }

        public Stream GetAudio()
        {
            return Clipboard.GetAudioStream();
        }

        public StringCollection GetFileDropList()
        {
            return Clipboard.GetFileDropList();
        }

        public Image GetImage()
        {
            return Clipboard.GetImage();
        }

        public string GetText()
        {
            return Clipboard.GetText();
        }

        public string GetText(TextDataFormat textFormatData)
        {
            return Clipboard.GetText(textFormatData);
        }

        public void SetData<T>(T target)
        {
            SetData(target, false);
        }

        /// <summary>
        /// Stores target under the format of the static type T, not its runtime type, so an object
        /// passed as a base type is read back only by that base type; isRemain is the copy flag of
        /// Clipboard.SetDataObject, which keeps the data on the clipboard after the application
        /// exits when true.
        /// </summary>
        public void SetData<T>(T target, bool isRemain)
        {
            IDataObject dataObject = new DataObject();
            dataObject.SetData(typeof(T), target);
            Clipboard.SetDataObject(dataObject, isRemain);
        }

        public void SetData(object target)
        {
            SetData(target, false);
        }

        /// <summary>
        /// Uses target.GetType() as the format, so the runtime type decides which HasData and
        /// GetData type finds it; a null target throws NullReferenceException before the clipboard
        /// is touched.
        /// </summary>
        public void SetData(object target, bool isRemain)
        {
            IDataObject dataObject = new DataObject();
            dataObject.SetData(target.GetType(), target);
            Clipboard.SetDataObject(dataObject, isRemain);
        }

        public void SetData(EgDataFormat dataFormat, object target)
        {
            SetData(dataFormat, target, false);
        }

        public void SetData(EgDataFormat dataFormat, object target, bool isRemain)
        {
            string format = _formats[dataFormat];
            IDataObject dataObject = new DataObject();
            dataObject.SetData(format, target);
            Clipboard.SetDataObject(dataObject, isRemain);
        }

        public void SetAudio(Stream stream)
        {
            Clipboard.SetAudio(stream);
        }

        public void SetAudio(byte[] datas)
        {
            Clipboard.SetAudio(datas);
        }

        public void SetFileDropList(StringCollection paths)
        {
            Clipboard.SetFileDropList(paths);
        }

        public void SetImage(Image image)
        {
            Clipboard.SetImage(image);
        }

        public void SetText(string text)
        {
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Takes the format first but passes the text first to Clipboard.SetText, whose parameter
        /// order is text, then format.
        /// </summary>
        public void SetText(TextDataFormat textDataFormat, string text)
        {
            Clipboard.SetText(text, textDataFormat);
        }

        /// <summary>
        /// Fills the enumeration-to-name table once per instance, before any member can use it;
        /// adding the same key twice would throw ArgumentException from Dictionary.Add.
        /// </summary>
        private void InitializeInstance()
        {
            _formats = new Dictionary<EgDataFormat, string>();
            _formats.Add(EgDataFormat.Bitmap, DataFormats.Bitmap);
            _formats.Add(EgDataFormat.CommaSeparatedValue, DataFormats.CommaSeparatedValue);
            _formats.Add(EgDataFormat.Dib, DataFormats.Dib);
            _formats.Add(EgDataFormat.Dif, DataFormats.Dif);
            _formats.Add(EgDataFormat.EnhancedMetafile, DataFormats.EnhancedMetafile);
            _formats.Add(EgDataFormat.FileDrop, DataFormats.FileDrop);
            _formats.Add(EgDataFormat.Html, DataFormats.Html);
            _formats.Add(EgDataFormat.Locale, DataFormats.Locale);
            _formats.Add(EgDataFormat.MetafilePict, DataFormats.MetafilePict);
            _formats.Add(EgDataFormat.OemText, DataFormats.OemText);
            _formats.Add(EgDataFormat.Palette, DataFormats.Palette);
            _formats.Add(EgDataFormat.PenData, DataFormats.PenData);
            _formats.Add(EgDataFormat.Riff, DataFormats.Riff);
            _formats.Add(EgDataFormat.Rtf, DataFormats.Rtf);
            _formats.Add(EgDataFormat.Serializable, DataFormats.Serializable);
            _formats.Add(EgDataFormat.StringFormat, DataFormats.StringFormat);
            _formats.Add(EgDataFormat.SymbolicLink, DataFormats.SymbolicLink);
            _formats.Add(EgDataFormat.Text, DataFormats.Text);
            _formats.Add(EgDataFormat.Tiff, DataFormats.Tiff);
            _formats.Add(EgDataFormat.UnicodeText, DataFormats.UnicodeText);
            _formats.Add(EgDataFormat.WaveAudio, DataFormats.WaveAudio);
        }
    }
}
