/*
 * Builds a .resx resource file for an upgraded project from native handles and files given as
 * integers and paths. Pictures, icons, cursors, metafiles, OCX state streams and strings go
 * straight into a ResXResourceWriter, while image-list entries are buffered per name and packed
 * into ImageList streams when Close runs; Init must come first and Close last. Separate helpers
 * resolve a COM type library to a .NET namespace and assembly through the registry, type-library
 * custom data and reflection, and rework the upgraded project file and its resources once
 * conversion finishes. Many members forward solution queries to an XmlSolution instance. Logging
 * to a temp file and report generation are serialized across processes by named mutexes.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Resources.Tools;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using TYPELIBATTR = System.Runtime.InteropServices.ComTypes.TYPELIBATTR;
using TYPEATTR = System.Runtime.InteropServices.ComTypes.TYPEATTR;
using TYPEKIND = System.Runtime.InteropServices.ComTypes.TYPEKIND;
using TYPEFLAGS = System.Runtime.InteropServices.ComTypes.TYPEFLAGS;
using SYSKIND = System.Runtime.InteropServices.ComTypes.SYSKIND;
using LIBFLAGS = System.Runtime.InteropServices.ComTypes.LIBFLAGS;

namespace Zenletia.VisualBasic.UpgradeExtensions
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this object only through the _ResUtil
    /// interface it implements; the ProgId and Guid fix the identity under which it is created.
    /// </summary>
    [ProgId("Zenletia.VisualBasic.UpgradeExtensions.ResUtil_2_0"), Guid("10BCDDBC-8895-4119-9455-50D493904F1B"), ClassInterface(ClassInterfaceType.None)]
    public class ResUtil : _ResUtil, IDisposable
    {
        private const int TYPEFLAG_FCANCREATE = 2;
        /// <summary>
        /// Key of a type-library custom data item that may carry an explicit namespace name;
        /// GetFriendlyNameFromTypeLib prefers it over the library's own name.
        /// </summary>
        private const string GUID_NAMESPACE = "{0F21F359-AB84-41E8-9A78-36D110E6D2F9}";
        /// <summary>
        /// Key of a type-library custom data item holding a full .NET assembly name; when it is
        /// present, NamespaceFromTypeLibEx and NamespaceFromTypeLib2 treat the library as exported
        /// from a managed assembly.
        /// </summary>
        private const string GUID_ASSEMBLYNAME = "{90883F05-3D28-11D2-8F17-00A0C9A6186D}";
        /// <summary>
        /// Byte codes returned through the ReferenceType ref parameter of NamespaceFromTypeLibEx: 0
        /// is the default, 1 is set when a registered primary interop assembly is found, and 2 when
        /// custom data names a managed assembly.
        /// </summary>
        private const byte ReferenceType_GeneratedWrapperAssembly = 0;
        private const byte ReferenceType_PrimaryInteropAssembly = 1;
        private const byte ReferenceType_NativeNETAssembly = 2;
        private const string guidPIAServiceObject = "C2455859-8E1C-4D07-872F-38486AE4CC06";
        /// <summary>
        /// Log file name; Log places it in the user's temp directory.
        /// </summary>
        private const string FileName = "VBUC_ResUtil.log";
        /// <summary>
        /// Created by Init and cleared by Close; every Add method writes through it, so Add calls
        /// work only between those two.
        /// </summary>
        private ResXResourceWriter m_writer;
        private string m_resourceFileName;
        /// <summary>
        /// Per-instance flag, so Log writes one blank separator line before this object's first
        /// entry.
        /// </summary>
        private bool m_fLogStarted;
        /// <summary>
        /// Image lists keyed by resource name; images collect here and are written as one ImageList
        /// stream per name only when Close runs.
        /// </summary>
        private Dictionary<string, List<Image>> m_imageLists;
        /// <summary>
        /// Target image size per list; present only for lists created by AddWHImageList, other
        /// lists keep the ImageList default size.
        /// </summary>
        private Dictionary<string, Size> m_sizeOfImageLists;
        /// <summary>
        /// Released through ReleaseComObject in Dispose(bool) when it is non-null.
        /// </summary>
        private object m_PIAServiceObject;
        /// <summary>
        /// Used together with the handler below by GenerateInteropDll to convert a type library
        /// into an assembly.
        /// </summary>
        private TypeLibConverter typeLibConverter;
        private ConversionEventHandler conversionEventHandler;
        /// <summary>
        /// A GUID under one of these first four names, with major version 2 and the minor number
        /// its name ends in, is redirected to the GUID_ADODB_2_7 constant at version 2.7 before the
        /// primary-interop lookup.
        /// </summary>
        private const string GUID_ADODB_2_0 = "{00000200-0000-0010-8000-00AA006D2EA4}";
        private const string GUID_ADODB_2_1 = "{00000201-0000-0010-8000-00AA006D2EA4}";
        private const string GUID_ADODB_2_5 = "{00000205-0000-0010-8000-00AA006D2EA4}";
        private const string GUID_ADODB_2_6 = "{00000206-0000-0010-8000-00AA006D2EA4}";
        private const string GUID_ADODB_2_7 = "{EF53050B-882E-4776-B643-EDA472E8E3F2}";
        /// <summary>
        /// Set by Dispose(bool) and cleared again at the start of NamespaceFromTypeLibEx.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// Either "VB" or "CS"; the TargetLanguage setter enforces that, and FixResources,
        /// GenerateFileFromResource and the project processors branch on it.
        /// </summary>
        private string m_targetLanguage;
        private const string ProjectDesignerFolderName = "My Project";
        /// <summary>
        /// Starts as "Resources_"; FixResources appends the project name, giving the base name of
        /// the moved .resx file and of its generated designer file.
        /// </summary>
        private string ProjectResourcesFile;
        /// <summary>
        /// Created by every XmlSolution_Init overload; the wrappers below either test it for null
        /// or assume one of those overloads has run.
        /// </summary>
        private XmlSolution m_XmlSolution;
        /// <summary>
        /// Unnamed mutex local to this instance that guards the running X position used by
        /// AddComponentIntoPane.
        /// </summary>
        private Mutex MutexXPosition;

        /// <summary>
        /// Sets the defaults the rest of the class relies on, with VB as target language and the
        /// Resources_ prefix; the writer and the image-list dictionaries stay null until Init.
        /// </summary>
        public ResUtil()
        {
            m_PIAServiceObject = null;
            typeLibConverter = new TypeLibConverter();
            conversionEventHandler = new ConversionEventHandler();
            m_Disposed = false;
            m_targetLanguage = "VB";
            ProjectResourcesFile = "Resources_";
            MutexXPosition = new Mutex(false);
        }

        public bool IsDisposed()
        {
            return m_Disposed;
        }

        /// <summary>
        /// Closes this instance's handles to the named report and log mutexes and then releases the
        /// COM state. The lazy MutexLog and MutexReport getters open the mutexes again, so Log and
        /// GenerateReport keep working after disposal.
        /// </summary>
        public virtual void Dispose()
        {
            if (_mutexReport != null)
            {
                _mutexReport.Dispose();
                _mutexReport = null;
            }
            if (_mutexLog != null)
            {
                _mutexLog.Dispose();
                _mutexLog = null;
            }
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The body runs only while m_Disposed is false. The PIA service object is released, any
        /// failure there is ignored, and the field is cleared in finally so a later pass has
        /// nothing to release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !m_Disposed)
            {
                try
                {
                    if (m_PIAServiceObject != null)
                        Marshal.ReleaseComObject(m_PIAServiceObject);
                }
                catch
                {
                }
                finally
                {
                    m_PIAServiceObject = null;
                }
                m_Disposed = true;
            }
        }

        /// <summary>
        /// The new modifier hides the object member instead of overriding it, so the logging
        /// happens only when the call is made through a ResUtil-typed reference; calls through
        /// object or an interface reach the base method directly. The same holds for Equals,
        /// GetHashCode and GetType below.
        /// </summary>
        new public string ToString()
        {
            Log("ToString()");
            return base.ToString();
        }

        new public bool Equals(object o)
        {
            Log("Equals()");
            return base.Equals(o);
        }

        new public int GetHashCode()
        {
            Log("GetHashCode()");
            return base.GetHashCode();
        }

        new public Type GetType()
        {
            Log("GetType()");
            return base.GetType();
        }

        /// <summary>
        /// Must run before any Add method or Close: it opens a new writer on strFileName and
        /// replaces both image-list dictionaries, so a second Init starts a new file and drops the
        /// lists gathered before it.
        /// </summary>
        public void Init(string strFileName)
        {
            Log("Init(\"" + strFileName + "\")");
            m_writer = new ResXResourceWriter(strFileName);
            m_resourceFileName = strFileName;
            m_imageLists = new Dictionary<string, List<Image>>();
            m_sizeOfImageLists = new Dictionary<string, Size>();
        }

        /// <summary>
        /// Packs each buffered image list into an ImageList and stores its ImageStream under the
        /// list name, then generates and closes the .resx. It then reopens the file as XML and sets
        /// the Version= part of the reader and writer headers and of every assembly entry to
        /// frameWorkVersion. Afterwards m_writer is null, so Add calls fail until Init runs again.
        /// </summary>
        public void Close(string frameWorkVersion)
        {
            Log("Close()");
            foreach (KeyValuePair<string, List<Image>> item in m_imageLists)
            {
                // The ImageList exists only to serialize the images into ImageStream; it is
                // disposed once the resource is added, and the images stay in the dictionary.
                var imgLst = new ImageList();
                if (m_sizeOfImageLists.ContainsKey(item.Key))
                    imgLst.ImageSize = m_sizeOfImageLists[item.Key];

                // The colour depth is the largest pixel-format size among the list's images,
                // starting from 4 bits: for an 8-bit and a 24-bit image the loop ends at
                // Depth24Bit. The cast works because the ColorDepth values equal bit counts.
                var colorDepth = ColorDepth.Depth4Bit;
                foreach (var img in item.Value)
                {
                    var pixSize = (ColorDepth)Image.GetPixelFormatSize(img.PixelFormat);
                    if ((int)pixSize > (int)colorDepth)
                        colorDepth = pixSize;
                }
                // Size and depth are both fixed before any image goes in, so every image is stored
                // in the list's final format.
                imgLst.ColorDepth = colorDepth;

                foreach (var img in item.Value)
                    imgLst.Images.Add(img);
                m_writer.AddResource(item.Key, imgLst.ImageStream);

                imgLst.Dispose();
            }
            m_writer.Generate();
            m_writer.Close();
            m_writer = null;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(m_resourceFileName);

            XmlNode node = xmlDoc.SelectSingleNode("root/resheader[@name='reader']");
            if (node != null)
            {
                string valueType = node.InnerText;
                int pos = valueType.IndexOf("Version=");
                // pos > 0 skips values without Version= and also a value that starts with it at
                // index 0.
                if (pos > 0)
                {
                    int pos2 = valueType.IndexOf(",", pos);
                    valueType = valueType.Substring(0, pos) + "Version=" + frameWorkVersion + "," + valueType.Substring(pos2 + 1);
                    node.InnerText = valueType;
                }
            }
            node = xmlDoc.SelectSingleNode("root/resheader[@name='writer']");
            if (node != null)
            {
                string valueType = node.InnerText;
                int pos = valueType.IndexOf("Version=");
                if (pos > 0)
                {
                    int pos2 = valueType.IndexOf(",", pos);
                    valueType = valueType.Substring(0, pos) + "Version=" + frameWorkVersion + "," + valueType.Substring(pos2 + 1);
                    node.InnerText = valueType;
                }
            }
            // Each root assembly element must carry a name attribute; its value gets the same
            // Version= rewrite as the two headers.
            XmlNodeList nodes = xmlDoc.SelectNodes("root/assembly");
            if (nodes != null)
            {
                foreach (XmlNode assemblyNode in nodes)
                {
                    XmlAttribute attr = assemblyNode.Attributes["name"];
                    string valueType = attr.InnerText;
                    int pos = valueType.IndexOf("Version=");
                    if (pos > 0)
                    {
                        int pos2 = valueType.IndexOf(",", pos);
                        valueType = valueType.Substring(0, pos) + "Version=" + frameWorkVersion + "," + valueType.Substring(pos2 + 1);
                        attr.InnerText = valueType;
                    }
                }
            }
            // The edited XML overwrites the file the writer produced.
            xmlDoc.Save(m_resourceFileName);
        }

        /// <summary>
        /// Registers an empty list under strName unless one exists, so repeated calls keep the
        /// earlier images. No size entry is recorded, so Close leaves the ImageList default size.
        /// </summary>
        public void AddImageList(string strName)
        {
            Log("AddImageList(\"" + strName + "\")");
            if (m_imageLists.ContainsKey(strName) == false)
                m_imageLists.Add(strName, new List<Image>());
        }

        /// <summary>
        /// Like AddImageList, but it also records a target image size capped at 256 pixels per side
        /// by GetImageSizeToImageList. For a name that is already registered, neither the list nor
        /// its size changes. The log entry uses the AddImageList name.
        /// </summary>
        public void AddWHImageList(string strName, int width, int height)
        {
            Log("AddImageList(\"" + strName + "\")");
            if (m_imageLists.ContainsKey(strName) == false)
            {
                m_imageLists.Add(strName, new List<Image>());
                GetImageSizeToImageList(ref width, ref height);
                m_sizeOfImageLists.Add(strName, new Size(width, height));
            }
        }

        /// <summary>
        /// Measures the auto-scale dimensions a Form reports for a font passed as a GDI font
        /// handle; a zero handle means Control.DefaultFont. Any exception sets both outputs to zero
        /// and is logged. The first log line always shows the zero starting values.
        /// </summary>
        public void GetAutoScaleSize(int hFont, out float w, out float h)
        {
            w = 0;
            h = 0;
            Log("GetAutoScaleSize(" + hFont + ", " + w + ", " + h + ")");
            Font fnt;
            if (hFont == 0)
                fnt = Control.DefaultFont;
            else
                fnt = Font.FromHfont(new IntPtr(hFont));
            try
            {
                // With AutoScaleMode.Font, CurrentAutoScaleDimensions reflects the character size
                // of the assigned font, and that size is what is returned.
                Form form = new Form();
                form.AutoScaleMode = AutoScaleMode.Font;
                form.Font = fnt;
                SizeF size = form.CurrentAutoScaleDimensions;
                w = size.Width;
                h = size.Height;
            }
            catch (Exception e)
            {
                w = 0;
                h = 0;
                Log("  Error trying to GetAutoScaleSize\\n" + e);
            }
            fnt = null;
            Log("  Returned w = " + w + ", h = " + h);
        }

        /// <summary>
        /// Copies a GDI bitmap handle into a managed Image and writes it at once; the Image is
        /// disposed after AddResource, and the handle itself is not freed here.
        /// </summary>
        public void AddPicture(string strName, int hbmp)
        {
            Log("AddPicture(\"" + strName + "\", " + hbmp + ")");
            Image image = Image.FromHbitmap(new IntPtr(hbmp));
            m_writer.AddResource(strName, image);
            image.Dispose();
        }

        /// <summary>
        /// Scales a size so that neither side exceeds 256 while keeping the aspect ratio; sizes
        /// within the bounds are returned unchanged. Example: 512x300 gives height
        /// Round(256*300/512) = 150 and width 256, and 300x600 gives width Round(256*300/600) = 128
        /// and height 256. Math.Round rounds midpoints to even.
        /// </summary>
        public void GetImageSizeToImageList(ref int width, ref int height)
        {
            // The non-short-circuit | evaluates both comparisons; with plain booleans the result
            // equals ||.
            if (width > 256 | height > 256)
            {
                if (width > height)
                {
                    height = (int)System.Math.Round((double)(256 * height) / width);
                    width = 256;
                }
                else
                {
                    width = (int)System.Math.Round((double)(256 * width) / height);
                    height = 256;
                }
            }
        }

        /// <summary>
        /// Adds a bitmap to a list registered earlier; for an unknown name the dictionary indexer
        /// throws KeyNotFoundException before the null test. An image larger than 256 on either
        /// side is replaced by a thumbnail scaled as in GetImageSizeToImageList, so 1024x512
        /// becomes 256x128.
        /// </summary>
        public void AddPictureToList(string strName, int hbmp)
        {
            Log("AddPictureToList(\"" + strName + "\", " + hbmp + ")");
            Image image = Image.FromHbitmap(new IntPtr(hbmp));
            if (m_imageLists[strName] != null)
            {
                if (image.Width > 256 | image.Height > 256)
                {
                    int width = image.Width;
                    int height = image.Height;
                    GetImageSizeToImageList(ref width, ref height);
                    // The thumbnail replaces the reference, so only the scaled image is kept in
                    // the list.
                    image = image.GetThumbnailImage(width, height, null, new IntPtr());
                }
                m_imageLists[strName].Add(image);
            }
        }

        /// <summary>
        /// Wraps an icon handle in an Icon and stores it as an icon resource, not as a bitmap;
        /// AddIconAsPicture stores the bitmap form instead.
        /// </summary>
        public void AddIcon(string strName, int hIcon)
        {
            Log("AddIcon(\"" + strName + "\", " + hIcon + ")");
            Icon icon = Icon.FromHandle(new IntPtr(hIcon));
            m_writer.AddResource(strName, icon);
            icon.Dispose();
        }

        /// <summary>
        /// Stores the icon converted to a Bitmap; both objects are disposed once the writer has the
        /// resource.
        /// </summary>
        public void AddIconAsPicture(string strName, int hIcon)
        {
            Log("AddIconAsPicture(\"" + strName + "\", " + hIcon + ")");
            Icon icon = Icon.FromHandle(new IntPtr(hIcon));
            Bitmap bmp = icon.ToBitmap();
            m_writer.AddResource(strName, bmp);
            icon.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// The Bitmap goes into the named list and must stay alive until Close packs it, so only
        /// the Icon wrapper is disposed. An unknown list name throws from the indexer.
        /// </summary>
        public void AddIconAsPictureToList(string strName, int hIcon)
        {
            Log("AddIconAsPictureToList(\"" + strName + "\", " + hIcon + ")");
            Icon icon = Icon.FromHandle(new IntPtr(hIcon));
            Bitmap bmp = icon.ToBitmap();
            if (m_imageLists[strName] != null)
            {
                m_imageLists[strName].Add(bmp);
            }
            icon.Dispose();
        }

        /// <summary>
        /// Loads a metafile from disk as an Image and writes it. AddEMetafile below takes the same
        /// path, since Image.FromFile reads both formats.
        /// </summary>
        public void AddMetafile(string strName, string strFileName)
        {
            Log("AddMetafile(\"" + strName + "\", \"" + strFileName + "\")");
            Image image = Image.FromFile(strFileName);
            m_writer.AddResource(strName, image);
            image.Dispose();
        }

        /// <summary>
        /// The loaded Image is kept, not disposed, in the list until Close packs it into the
        /// ImageList.
        /// </summary>
        public void AddMetafileToList(string strName, string strFileName)
        {
            Log("AddMetafileToList(\"" + strName + "\", \"" + strFileName + "\")");
            Image image = Image.FromFile(strFileName);
            if (m_imageLists[strName] != null)
            {
                m_imageLists[strName].Add(image);
            }
        }

        public void AddEMetafile(string strName, string strFileName)
        {
            Log("AddEMetafile(\"" + strName + "\", \"" + strFileName + "\")");
            Image image = Image.FromFile(strFileName);
            m_writer.AddResource(strName, image);
            image.Dispose();
        }

        public void AddEMetafileToList(string strName, string strFileName)
        {
            Log("AddEMetafileToList(\"" + strName + "\", \"" + strFileName + "\")");
            Image image = Image.FromFile(strFileName);
            if (m_imageLists[strName] != null)
            {
                m_imageLists[strName].Add(image);
            }
        }

        /// <summary>
        /// Renders the cursor into a bitmap of its own size and makes one fixed colour transparent
        /// before storing it. The Bitmap is handed to the writer and is not disposed here.
        /// </summary>
        public void AddCursorAsPicture(string strName, int hCursor)
        {
            Log("AddCursorAsPicture(\"" + strName + "\", " + hCursor + ")");
            Cursor cursor = new Cursor(new IntPtr(hCursor));

            Bitmap bmp = new Bitmap(cursor.Size.Width, cursor.Size.Height);
            var bmpGraph = Graphics.FromImage(bmp);
            cursor.Draw(bmpGraph, new Rectangle(0, 0, cursor.Size.Width, cursor.Size.Height));
            bmpGraph.Dispose();
            Color transparent = Color.FromArgb(13, 11, 12);

            bmp.MakeTransparent(transparent);
            m_writer.AddResource(strName, bmp);
            cursor.Dispose();
        }

        /// <summary>
        /// Same rendering as AddCursorAsPicture, but the bitmap goes into a named list, which must
        /// have been registered first or the indexer throws.
        /// </summary>
        public void AddCursorAsPictureToList(string strName, int hCursor)
        {
            Log("AddCursorAsPictureToList(\"" + strName + "\", " + hCursor + ")");
            Cursor cursor = new Cursor(new IntPtr(hCursor));
            Bitmap bmp = new Bitmap(cursor.Size.Width, cursor.Size.Height);
            var bmpGraph = Graphics.FromImage(bmp);
            cursor.Draw(bmpGraph, new Rectangle(0, 0, cursor.Size.Width, cursor.Size.Height));
            bmpGraph.Dispose();
            Color transparent = Color.FromArgb(13, 11, 12);
            bmp.MakeTransparent(transparent);
            if (m_imageLists[strName] != null)
                m_imageLists[strName].Add(bmp);
            cursor.Dispose();
        }

        /// <summary>
        /// Loads the file as a Cursor and wraps its handle in an Icon, so any file the Cursor
        /// constructor accepts can be stored as an icon resource. The Icon is disposed before the
        /// Cursor that owns the handle.
        /// </summary>
        public void AddIconFromFile(string strName, string strFileName)
        {
            Log("AddIconFromFile(\"" + strName + "\", \"" + strFileName + "\")");
            Cursor cursor = new Cursor(strFileName);
            Icon icon = Icon.FromHandle(cursor.Handle);

            m_writer.AddResource(strName, icon);
            icon.Dispose();
            cursor.Dispose();
        }

        /// <summary>
        /// Copies persisted OCX state out of a global memory block, prefixes it with its length and
        /// stores it as an AxHost.State with the given persistence format and license key. Failures
        /// go through the Visual Basic Err object: a failed lock raises error 5, and other
        /// exceptions raise again with the current Err number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        public void AddOCXStream(string strName, int hglobalCOMStream, int nStreamLength, string strLicKey, PersistFormat fmt)
        {
            // A non-empty license key appears as *** in the log.
            Log("AddOCXStream(\"" + strName + "\", " + hglobalCOMStream + ", " + nStreamLength + ", \"" + (Strings.Len(strLicKey) == 0 ? "" : "***") + "\", " + (int)fmt + ")");

            //Reset error object
            Information.Err().Clear();


            MemoryStream stm = new MemoryStream();
            // nStreamLength - 1 + 1 is simply nStreamLength, so a length of 10 allocates 10 bytes.
            byte[] rgPersistedBytes = new byte[nStreamLength - 1 + 1];
            // GlobalLock returns the address of the block's contents, and zero means the handle
            // could not be locked. The address is held as an Int32.
            int rgPersistedBytesPtr = NativeMethods.GlobalLock(new IntPtr(hglobalCOMStream)).ToInt32();
            if (rgPersistedBytesPtr != 0)
            {
                try
                {
                    Marshal.Copy(new IntPtr(rgPersistedBytesPtr), rgPersistedBytes, 0, nStreamLength);
                }
                catch (Exception ex)
                {
                    Information.Err().Raise(Information.Err().Number, null, null, null, null);
                }
            }
            else
            {
                Information.Err().Raise(5, null, null, null, null);
            }

            // The block is unlocked after the copy, whether or not the copy succeeded.
            try
            {
                NativeMethods.GlobalUnlock(new IntPtr(hglobalCOMStream));
            }
            catch (Exception ex)
            {
                Information.Err().Raise(Information.Err().Number, null, null, null, null);
            }

            if (Information.Err().Number != 0)
                Information.Err().Raise(Information.Err().Number, null, null, null, null);

            // Writes a 4-byte length followed by the bytes, so 10 persisted bytes give a 14-byte
            // stream. It is rewound before AxHost.State reads it.
            SaveOCXStateToStream(stm, rgPersistedBytes);

            stm.Position = 0;
            var isBase64 = false;

            // The integer value of the PersistFormat enum; isBase64 false tells AxHost.State that
            // the stream holds raw bytes, not base64 text.
            var persistedFormat = (int)fmt;

            // An empty key is passed to AxHost.State as null.
            if (Strings.Len(strLicKey) == 0)
                strLicKey = null;

            try
            {
                AxHost.State state = new AxHost.State(stm, persistedFormat, isBase64, strLicKey);
                m_writer.AddResource(strName, state);
            }
            catch (Exception ex)
            {
                Information.Err().Raise(Information.Err().Number, null, null, null, null);
            }
        }

        /// <summary>
        /// Same copy path as AddOCXStream, but the raw bytes are stored with no length prefix, as a
        /// plain stream resource rather than an AxHost.State.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        public void AddActiveDocHostStream(string strName, int hglobalCOMStream, int nStreamLength)
        {
            Log("AddActiveDocHostStream(\"" + strName + "\", " + hglobalCOMStream + ", " + nStreamLength + ")");

            //Reset error object
            Information.Err().Clear();

            MemoryStream stm = new MemoryStream();
            byte[] rgPersistedBytes = new byte[nStreamLength - 1 + 1];
            int rgPersistedBytesPtr = NativeMethods.GlobalLock(new IntPtr(hglobalCOMStream)).ToInt32();
            if (rgPersistedBytesPtr != 0)
            {
                try
                {
                    Marshal.Copy(new IntPtr(rgPersistedBytesPtr), rgPersistedBytes, 0, nStreamLength);
                }
                catch (Exception ex)
                {
                    Information.Err().Raise(Information.Err().Number, null, null, null, null);
                }
            }
            else
            {
                Information.Err().Raise(5, null, null, null, null);
            }

            try
            {
                NativeMethods.GlobalUnlock(new IntPtr(hglobalCOMStream));
            }
            catch (Exception ex)
            {
                Information.Err().Raise(Information.Err().Number, null, null, null, null);
            }

            if (Information.Err().Number != 0)
                Information.Err().Raise(Information.Err().Number, null, null, null, null);

            // SaveOCXStateToStream2 writes only the bytes, so a 10-byte block gives a 10-byte
            // stream.
            SaveOCXStateToStream2(stm, rgPersistedBytes);

            stm.Position = 0;

            try
            {
                // The MemoryStream is added after being rewound to position 0, so it is read from
                // its start.
                m_writer.AddResource(strName, stm);
            }
            catch (Exception ex)
            {
                Information.Err().Raise(Information.Err().Number, null, null, null, null);
            }
        }

        /// <summary>
        /// Writes the array length as a little-endian Int32, then the bytes when the length is
        /// positive. UBound + 1 gives the length; a null array throws there and counts as length 0.
        /// The BinaryWriter is not disposed, which leaves stm open for the caller, and write errors
        /// are ignored.
        /// </summary>
        private void SaveOCXStateToStream(Stream stm, byte[] rgPersistedBytes)
        {
            BinaryWriter writer = new BinaryWriter(stm);
            int size = 0;
            try
            {
                size = Information.UBound(rgPersistedBytes, 1) + 1;
            }
            catch (Exception ex)
            {
                size = 0;
            }
            try
            {
                writer.Write(size);
                if (size > 0)
                    writer.Write(rgPersistedBytes);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Like SaveOCXStateToStream without the length prefix; an empty or null array writes
        /// nothing.
        /// </summary>
        private void SaveOCXStateToStream2(Stream stm, byte[] rgPersistedBytes)
        {
            BinaryWriter writer = new BinaryWriter(stm);
            int size = 0;
            try
            {
                size = Information.UBound(rgPersistedBytes, 1) + 1;
            }
            catch (Exception ex)
            {
                size = 0;
            }
            try
            {
                if (size > 0)
                    writer.Write(rgPersistedBytes);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// After logging, it always raises error 5 through the Err object, so .res files cannot be
        /// added through this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        public void AddResFile(string strResFile)
        {
            Log("AddResFile(\"" + strResFile + "\") - shouldn't be called - raising exception");
            Information.Err().Raise(5, null, null, null, null);
        }

        /// <summary>
        /// Short form of NamespaceFromTypeLibEx with an empty file path, so the fallback load by
        /// path has no file to open; the assembly name output is discarded.
        /// </summary>
        public string NamespaceFromTypeLib(string VBNetProjectOutputDir, Guid guid, short MajorVerNum, short MinorVerNum, int lcid, bool IsAxCtlReference, ref string FriendlyName, ref byte ReferenceType)
        {
            string AssemblyName = "";
            return NamespaceFromTypeLibEx(VBNetProjectOutputDir, guid, "", MajorVerNum, MinorVerNum, lcid, IsAxCtlReference, ref FriendlyName, ref ReferenceType, ref AssemblyName);
        }

        /// <summary>
        /// Resolves the .NET namespace for a registered COM type library and fills FriendlyName,
        /// ReferenceType and AssemblyName. It loads the library from the registry, falling back to
        /// filePath. Custom data naming a managed assembly wins, then a primary interop assembly
        /// registered for the library, then the library's own name; if still no namespace comes
        /// out, one is taken from the assembly file name. Exceptions are logged and the namespace
        /// found so far, possibly empty, is returned.
        /// </summary>
        public string NamespaceFromTypeLibEx(string VBNetProjectOutputDir, Guid guid, string filePath, short MajorVerNum, short MinorVerNum, int lcid, bool IsAxCtlReference, ref string FriendlyName,
                    ref byte ReferenceType, ref string AssemblyName)
        {
            TYPELIBATTR typeLibAttr;
            string AssemblyFileName = "";
            string strAssemblyName = "";
            string strAssemblyCodeBase = "";
            string nSpace = "";
            int hresult = 0;
            ITypeLib itl = null;

            // The outputs are reset first, so a failure anywhere leaves empty names and reference
            // type 0.
            AssemblyName = "";
            FriendlyName = "";
            ReferenceType = ReferenceType_GeneratedWrapperAssembly;

            // Clearing the flag lets the Dispose call in the finally block release the PIA service
            // object on every call.
            m_Disposed = false;

            // typeLibAttr feeds only the ADODB redirection and GetPIAWrapperFilename; the registry
            // load below still uses the original guid and version arguments.
            typeLibAttr.guid = guid;
            typeLibAttr.wMajorVerNum = MajorVerNum;
            typeLibAttr.wMinorVerNum = MinorVerNum;
            typeLibAttr.lcid = lcid;
            typeLibAttr.syskind = SYSKIND.SYS_WIN32;
            typeLibAttr.wLibFlags = (LIBFLAGS)0;

            Log("NamespaceFromTypeLib(typeLibAttr, " + IsAxCtlReference + ")");
            Log("   typeLibAttr.guid = " + typeLibAttr.guid.ToString());
            Log("   typeLibAttr.wMajorVerNum = " + typeLibAttr.wMajorVerNum);
            Log("   typeLibAttr.wMinorVerNum = " + typeLibAttr.wMinorVerNum);
            Log("   typeLibAttr.lcid = " + typeLibAttr.lcid);

            // Example: the GUID under GUID_ADODB_2_5 with version 2.5 is looked up as
            // GUID_ADODB_2_7 at 2.7 with lcid 0; the same GUID at 2.6 is left alone, because the
            // minor number must match the constant's.
            if (typeLibAttr.wMajorVerNum == 2)
            {
                if (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_0))
                {
                    if (typeLibAttr.wMinorVerNum == 0)
                    {
                        typeLibAttr.guid = new Guid(GUID_ADODB_2_7);
                        typeLibAttr.wMajorVerNum = 2;
                        typeLibAttr.wMinorVerNum = 7;
                        typeLibAttr.lcid = 0;
                    }
                }
                else if (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_1))
                {
                    if (typeLibAttr.wMinorVerNum == 1)
                    {
                        typeLibAttr.guid = new Guid(GUID_ADODB_2_7);
                        typeLibAttr.wMajorVerNum = 2;
                        typeLibAttr.wMinorVerNum = 7;
                        typeLibAttr.lcid = 0;
                    }
                }
                else if (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_5))
                {
                    if (typeLibAttr.wMinorVerNum == 5)
                    {
                        typeLibAttr.guid = new Guid(GUID_ADODB_2_7);
                        typeLibAttr.wMajorVerNum = 2;
                        typeLibAttr.wMinorVerNum = 7;
                        typeLibAttr.lcid = 0;
                    }
                }
                else if (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_6))
                {
                    if (typeLibAttr.wMinorVerNum == 6)
                    {
                        typeLibAttr.guid = new Guid(GUID_ADODB_2_7);
                        typeLibAttr.wMajorVerNum = 2;
                        typeLibAttr.wMinorVerNum = 7;
                        typeLibAttr.lcid = 0;
                    }
                }
            }
            try
            {
                try
                {
                    object oItl = null;

                    // A zero HRESULT means success; only then is the returned object cast to
                    // ITypeLib.
                    hresult = NativeMethods.LoadRegTypeLib(ref guid, MajorVerNum, MinorVerNum, lcid, ref oItl);
                    if (hresult == 0)
                        itl = (ITypeLib)oItl;

                }
                catch (Exception ex)
                {
                    Log("Unexpected exception calling LoadRegTypeLib: " + ex.Message);
                }

                try
                {
                    // The load by path runs only when the registry load failed; with an empty
                    // filePath it fails too, and itl stays null.
                    if (hresult != 0)
                    {
                        //File has probably been moved.
                        object oItl = null;
                        hresult = NativeMethods.LoadTypeLib(ref filePath, ref oItl);
                        if (hresult == 0)
                            itl = (ITypeLib)oItl;
                    }
                }
                catch (Exception ex)
                {
                    Log("Unexpected exception calling LoadRegTypeLib: " + ex.Message);
                }
                if (hresult != 0)
                    Log("LoadRegTypeLib failed with hresult: " + Hex(hresult));

                if (itl == null)
                    Log("ITypeLib2 interface not returned by LoadRegTypeLib");

                if (hresult == 0 && itl != null)
                {
                    strAssemblyName = GetCustData(itl, GUID_ASSEMBLYNAME);
                    if (strAssemblyName != "")
                    {
                        //Found an assembly name, use that.
                        ReferenceType = ReferenceType_NativeNETAssembly;
                        AssemblyFileName = GetAssemblyFilenameForFirstClass(itl);
                        AssemblyName = AssemblyFileName;
                        FriendlyName = GetFriendlyNameFromFullAssemblyName(strAssemblyName);
                        if (AssemblyFileName != "")
                        {
                            // GetRootNamespaceNameFromAssembly writes the simple assembly name
                            // into AssemblyName, and the next line overwrites it with the file
                            // path, so AssemblyName ends as the path.
                            nSpace = GetRootNamespaceNameFromAssembly(AssemblyFileName, false, ref AssemblyName);
                            AssemblyName = AssemblyFileName;
                        }
                        else
                        {
                            AssemblyName = FriendlyName;
                        }
                    }
                }

                // Reached when no managed assembly was identified. Ordinary references, and
                // ActiveX references whose library name is AxMSForms, look for a registered
                // primary interop assembly; other ActiveX references skip that lookup and use the
                // library name.
                if (AssemblyName == "")
                {
                    // | and & evaluate both sides; GetFriendlyNameFromTypeLib returns an empty
                    // string for a null library, so that operand is false then. The Ax prefix is
                    // added inside that call when IsAxCtlReference is true.
                    if (!IsAxCtlReference | (itl != null & GetFriendlyNameFromTypeLib(itl, IsAxCtlReference) == "AxMSForms"))
                    {
                        AssemblyFileName = GetPIAWrapperFilename(typeLibAttr);
                        FriendlyName = GetFriendlyNameFromTypeLib(itl, IsAxCtlReference);
                    }
                    if (AssemblyFileName != "")
                    {
                        if (!IsAxCtlReference)
                        {
                            ReferenceType = ReferenceType_PrimaryInteropAssembly;
                            nSpace = GetRootNamespaceNameFromAssembly(AssemblyFileName, IsAxCtlReference, ref AssemblyName);
                        }
                        else
                        {
                            // For an ActiveX reference the namespace is "Ax" plus the namespace
                            // chosen among the assembly's AxHost-derived types, and AssemblyName
                            // becomes the friendly name instead of the assembly's own name.
                            nSpace = "Ax" + GetRootNamespaceNameFromAssembly(AssemblyFileName, IsAxCtlReference, ref AssemblyName);
                            AssemblyName = FriendlyName;
                        }
                    }
                    else if (itl != null)
                    {
                        // Without any interop assembly, the library name serves as both namespace
                        // and assembly name.
                        FriendlyName = GetFriendlyNameFromTypeLib(itl, IsAxCtlReference);
                        nSpace = FriendlyName;
                        AssemblyName = FriendlyName;
                    }
                }

                // Last fallback when no namespace came out: take the file name of AssemblyName
                // without a .dll extension, so "C:\Lib\Foo.dll" gives "Foo"; otherwise use the
                // assembly file name without extension and fill AssemblyName from the friendly
                // name or that same stem.
                if (Strings.Trim(nSpace) == "")
                {
                    if (Strings.Trim(AssemblyName) != "")
                    {
                        nSpace = Path.GetFileName(AssemblyName);
                        if (nSpace.ToLower(System.Globalization.CultureInfo.InvariantCulture).EndsWith(".dll"))
                            nSpace = Path.GetFileNameWithoutExtension(nSpace);
                    }
                    else if (AssemblyFileName != "")
                    {
                        nSpace = Path.GetFileNameWithoutExtension(AssemblyFileName);
                        if (FriendlyName != "")
                            AssemblyName = FriendlyName;
                        else
                            AssemblyName = nSpace;
                    }
                }
                if (Strings.Trim(nSpace) == "")
                    Log("Assembly name not set when namespace name set");
                if (FriendlyName == "")
                    Log("NamespaceFromTypeLibEx - FriendlyName is empty");
            }
            catch (Exception ex)
            {
                Log("CATCH ALL EXCEPTION: Unexpected exception occured: " + ex.Message);
            }
            finally
            {
                if (itl != null)
                {
                    Marshal.ReleaseComObject(itl);
                    itl = null;
                }
                // Disposing here releases the log and report mutex handles and the PIA service
                // object after every lookup; Log opens the log mutex again on its next call.
                Dispose();
            }
            return nSpace;
        }

        /// <summary>
        /// Returns the name to use for a type library: the custom namespace data with any trailing
        /// .dll removed, otherwise the library's own name from GetDocumentation(-1). Ax is prefixed
        /// for ActiveX references when a name was found. A null library or a failed documentation
        /// call gives an empty string.
        /// </summary>
        public static string GetFriendlyNameFromTypeLib(ITypeLib itl, bool IsAxCtlReference)
        {
            string result;
            string val = "";
            if (itl == null)
            {
                result = "";
            }
            else
            {
                val = GetCustomNamespaceName(GetCustData(itl, GUID_NAMESPACE));
                if (val == "")
                {
                    try
                    {
                        itl.GetDocumentation(-1, out val, out String temp, out Int32 dwHelpContext, out String temp2);
                    }
                    catch
                    {
                    }
                }
                if (IsAxCtlReference && val != "")
                    val = "Ax" + val;
                result = val;
            }
            return result;
        }

        /// <summary>
        /// Interface form of the namespace lookup for a library that is already loaded. Everything
        /// but itl and typeLibAttr is passed by value, so the names and reference type assigned
        /// here stay local and only the namespace string reaches the caller. It follows
        /// NamespaceFromTypeLibEx without the ActiveX handling or logging, does not release itl,
        /// and returns what it has found when it swallows an exception.
        /// </summary>
        string _ResUtil.NamespaceFromTypeLib2(ITypeLib itl, TYPELIBATTR typeLibAttr, string FriendlyName, ReferenceType refType,
                    string AssemblyName)
        {
            string result;
            string AssemblyFileName = "";
            string strAssemblyName = "";
            string nSpace = "";

            AssemblyName = "";
            FriendlyName = "";
            refType = ReferenceType.ReferenceType_GeneratedWrapperAssembly;

            // Same redirection as in NamespaceFromTypeLibEx, written as one expression: each
            // constant must pair with its own minor number.
            if (typeLibAttr.wMajorVerNum == 2)
            {
                if (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_0) & typeLibAttr.wMinorVerNum == 0 | IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_1) & typeLibAttr.wMinorVerNum == 1 | IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_5) & typeLibAttr.wMinorVerNum == 5 | (IsEqualGuid(typeLibAttr.guid.ToString(), GUID_ADODB_2_6) & typeLibAttr.wMinorVerNum == 6))
                {
                    typeLibAttr.guid = new Guid(GUID_ADODB_2_7);
                    typeLibAttr.wMajorVerNum = 2;
                    typeLibAttr.wMinorVerNum = 7;
                    typeLibAttr.lcid = 0;
                }
            }

            try
            {
                if (itl != null)
                {
                    strAssemblyName = GetCustData(itl, GUID_ASSEMBLYNAME);
                    if (strAssemblyName != "")
                    {
                        refType = ReferenceType.ReferenceType_NativeNETAssembly;
                        AssemblyFileName = GetAssemblyFilenameForFirstClass(itl);
                        AssemblyName = AssemblyFileName;
                        FriendlyName = GetFriendlyNameFromFullAssemblyName(strAssemblyName);
                        if (AssemblyFileName != "")
                        {
                            nSpace = GetRootNamespaceNameFromAssembly(AssemblyFileName, false, ref AssemblyName);
                            AssemblyName = AssemblyFileName;
                        }
                        else
                        {
                            AssemblyName = FriendlyName;
                        }
                    }
                }
                // Without a managed-assembly match, the primary-interop lookup always runs here;
                // typeLibAttr is a copy of the caller's struct, so the redirection above changes
                // only this lookup.
                if (AssemblyName == "")
                {
                    AssemblyFileName = GetPIAWrapperFilename(typeLibAttr);
                    FriendlyName = GetFriendlyNameFromTypeLib(itl);

                    if (AssemblyFileName != "")
                    {
                        refType = ReferenceType.ReferenceType_PrimaryInteropAssembly;
                        nSpace = GetRootNamespaceNameFromAssembly(AssemblyFileName, false, ref AssemblyName);
                    }
                    else if (itl != null)
                    {
                        FriendlyName = GetFriendlyNameFromTypeLib(itl);
                        nSpace = FriendlyName;
                        AssemblyName = FriendlyName;
                    }
                }
                // This fallback differs from NamespaceFromTypeLibEx: it needs a non-empty
                // AssemblyName, and the stem of the assembly file is used only when that name does
                // not end in .dll.
                if (nSpace.Trim() == "" && AssemblyName.Trim() != "")
                {
                    nSpace = Path.GetFileName(AssemblyName);
                    if (nSpace.ToLower(System.Globalization.CultureInfo.InvariantCulture).EndsWith(".dll"))
                        nSpace = Path.GetFileNameWithoutExtension(nSpace);
                    else if (AssemblyFileName != "")
                        nSpace = Path.GetFileNameWithoutExtension(AssemblyFileName);
                }
            }
            catch (Exception ex)
            {
            }
            result = nSpace;
            return result;
        }

        private string GetFriendlyNameFromFullAssemblyName(string AssemblyName)
        {
            string result;
            int commaPos = Strings.InStr(AssemblyName, ",", CompareMethod.Binary);
            if (commaPos > 0)
                AssemblyName = Strings.Left(AssemblyName, commaPos - 1);
            result = AssemblyName;
            return result;
        }

        /// <summary>
        /// Finds the first coclass flagged as creatable and reads the CodeBase value registered
        /// under its CLSID's InProcServer32 key, returning it as a local path. No library, no
        /// creatable coclass, no CodeBase or an error all give an empty string; errors and a
        /// missing CodeBase are logged, not thrown.
        /// </summary>
        private string GetAssemblyFilenameForFirstClass(ITypeLib itl)
        {
            string result;
            if (itl == null)
                result = "";
            else
            {
                int infoCount;
                ITypeInfo typeInfo = null;
                IntPtr pTypeAttr = IntPtr.Zero;
                Guid guid = Guid.Empty;
                string strCodeBase = "";
                try
                {
                    {
                        // infoCount is the last valid index, so the loop covers indices 0 through
                        // GetTypeInfoCount() - 1.
                        infoCount = itl.GetTypeInfoCount() - 1;
                        for (int count = 0; count <= infoCount; count++)
                        {
                            itl.GetTypeInfoType(count, out TYPEKIND typeKind);
                            if (typeKind == TYPEKIND.TKIND_COCLASS)
                            {
                                itl.GetTypeInfo(count, out typeInfo);
                                if (typeInfo != null)
                                {
                                    try
                                    {
                                        // The TYPEATTR is copied into a managed struct, and the
                                        // native block is freed in finally, which also runs when
                                        // the break below leaves the loop.
                                        typeInfo.GetTypeAttr(out pTypeAttr);
                                        if (pTypeAttr.ToInt32() != 0)
                                        {
                                            var typeAttr = (TYPEATTR)Marshal.PtrToStructure(pTypeAttr, typeof(TYPEATTR));
                                            if ((typeAttr.wTypeFlags & TYPEFLAGS.TYPEFLAG_FCANCREATE) == TYPEFLAGS.TYPEFLAG_FCANCREATE)
                                            {
                                                guid = typeAttr.guid;
                                                break;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log("Unexpected exception: " + ex.Message);
                                    }
                                    finally
                                    {
                                        if (pTypeAttr.ToInt32() != 0)
                                            typeInfo.ReleaseTypeAttr(pTypeAttr);
                                    }
                                }
                            }
                            // Cleared after every index that did not match, so typeInfo is
                            // non-null after the loop only when the break fired, and guid then
                            // holds that coclass's CLSID.
                            typeInfo = null;
                        }
                    }

                    if (typeInfo != null)
                    {
                        // Guid.ToString gives the form without braces, and the key adds them.
                        string key = @"CLSID\{" + guid.ToString() + @"}\InProcServer32";
                        RegistryKey guidKey = null;
                        try
                        {
                            guidKey = Registry.ClassesRoot.OpenSubKey(key);
                            // Convert.ToString turns a missing value into an empty string; a
                            // missing key makes GetValue throw, and the catch logs it.
                            strCodeBase = Convert.ToString(guidKey.GetValue("CodeBase"));
                            if (strCodeBase != null && strCodeBase.Length > 0)
                                strCodeBase = GetFilenameForCodeBase(strCodeBase);
                            else
                                Log("WARNING: No CodeBase value set for class: {" + guid.ToString() + "}");
                        }
                        catch (Exception ex)
                        {
                            Log("Unexpected exception attempting to read CodeBase value: " + ex.Message + " - " + ex.StackTrace.ToString());
                        }
                        finally
                        {
                            if (guidKey != null)
                                guidKey.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log("Unexpected exception: " + ex.Message);
                }
                result = strCodeBase;
            }
            return result;
        }

        private string GetFilenameForCodeBase(string strCodeBase)
        {
            char[] _slash = new char[1];

            if (strCodeBase == null) strCodeBase = "";
            _slash[0] = '/';
            if (strCodeBase.ToLower(System.Globalization.CultureInfo.InvariantCulture).StartsWith("file:"))
            {
                if (strCodeBase.Length > 5)
                {
                    strCodeBase = strCodeBase.Substring(5);
                    while (Strings.Left(strCodeBase, 1) == "/")
                        strCodeBase = strCodeBase.Substring(1);
                }
                else
                    strCodeBase = "";
            }
            strCodeBase = strCodeBase.Replace("/", "\\");
            return strCodeBase;
        }

        /// <summary>
        /// Loads a type library from a file without registering it and returns the CodeBase path of
        /// its first creatable coclass. The name is copied first because LoadTypeLibEx takes it by
        /// reference. A failed load leaves itl null, which GetAssemblyFilenameForFirstClass turns
        /// into an empty string.
        /// </summary>
        public string GetAssemblyFilenameFromManagedType(string fileName)
        {
            string strFileName = "";
            ITypeLib itl = null;

            Log("GetAssemblyFileNameFromManagedType [" + fileName + "]");
            var fileNameClone = new string(fileName.ToCharArray());

            NativeMethods.LoadTypeLibEx(ref fileNameClone, NativeMethods.REGKIND.REGKIND_NONE, ref itl);

            strFileName = GetAssemblyFilenameForFirstClass(itl);
            Log("GetAssemblyFileNameFromManagedType -> [" + strFileName + "]");

            return strFileName;
        }

        /// <summary>
        /// Looks strAssemblyExeName32 up in AssemblyExeName32Map.csv in the upgrade solution folder
        /// and returns the second column of the first row whose first column matches it without
        /// regard to case. With no file, no match or any error, the input comes back unchanged.
        /// Example: a row "MyCtl,MyCtl.Net" maps "myctl" to "MyCtl.Net".
        /// </summary>
        public string GetAssemblyExeName32Map(string strAssemblyExeName32)
        {
            string value = strAssemblyExeName32;

            //ADDED: To support VBUC extensibility
            string AssemblyMappingName = Path.Combine(GetUpgradeSolutionPath(), "AssemblyExeName32Map.csv");

            // With no solution loaded, GetUpgradeSolutionPath is empty, so the file is looked for
            // under its bare name relative to the current directory.
            if (File.Exists(AssemblyMappingName))
            {
                try
                {
                    using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(AssemblyMappingName))
                    {
                        // initialize
                        parser.Delimiters = new String[] { "," };
                        parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                        // The first line is taken as a header and never compared.
                        parser.ReadLine(); //Omit csv header line

                        while (!parser.EndOfData)
                        {
                            //Process row
                            string[] fields = parser.ReadFields();
                            // A row with fewer than two fields throws on fields[1], and the empty
                            // catch then returns the input unchanged.
                            string clsId = fields[0];
                            string assemblyResult = fields[1];
                            // to lowercase, to cut out case issues
                            if (clsId.ToLower().CompareTo(strAssemblyExeName32.ToLower()) == 0)
                            {
                                value = assemblyResult;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return value;
        }

        /// <summary>
        /// Reads a custom data item by GUID through ITypeLib2 and returns it only when it is a
        /// non-empty string. A library without ITypeLib2, a missing item, a non-string value or a
        /// failed call all give an empty string.
        /// </summary>
        private static string GetCustData(ITypeLib itl, String guidAttribute)
        {
            string result;
            ITypeLib2 itl2 = null;
            var guid = new Guid(guidAttribute);
            object val = null;
            if (itl == null)
            {
                result = "";
            }
            else
            {
                try
                {
                    itl2 = itl as ITypeLib2;
                    if (itl2 != null)
                        itl2.GetCustData(ref guid, out val);
                }
                catch (Exception ex)
                {
                }
                itl2 = null;

                // The value's runtime type must be System.String; values of other types, such as
                // numbers, count as empty.
                if (val != null && val.GetType().ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture) == "system.string" && Convert.ToString(val) != "")
                    result = Convert.ToString(val);
                else
                    result = "";
            }
            return result;
        }

        /// <summary>
        /// Drops a trailing .dll in any letter case, so "Foo.DLL" gives "Foo"; the input must not
        /// be null, which GetCustData never returns.
        /// </summary>
        private static string GetCustomNamespaceName(string val)
        {
            if (val.ToLower(System.Globalization.CultureInfo.InvariantCulture).EndsWith(".dll"))
            {
                val = Strings.Left(val, Strings.Len(val) - 4);
            }
            return val;
        }

        /// <summary>
        /// Lower-case hexadecimal without a prefix: 10 gives "a" and 255 gives "ff".
        /// </summary>
        private string Hex(int n)
        {
            return string.Format("{0:x}", n);
        }

        /// <summary>
        /// Locates the primary interop assembly registered for a type library. The TypeLib key is
        /// tried with the version in hex and then in decimal, so version 2.10 tries "2.a" and then
        /// "2.10". Something is returned only when PrimaryInteropAssemblyName is set: the CodeBase
        /// path if the file exists and loads, or else the location of the assembly loaded by that
        /// name. Every failure ends in an empty string.
        /// </summary>
        internal string GetPIAWrapperFilename(TYPELIBATTR thetypeLibAttr)
        {
            string result;
            string ptr_PIA_ASSM_AUTH_TYPE_GUID = "";
            string PIA_ASSM_AUTH_TYPE_GUID_Alt = "";
            RegistryKey _keyLocationRoot = null;
            var strLocationHelper = "";
            string strPIACodeBase = "";
            string strPIALocation = "";
            //def file name to be used in case of non-strongly named assemblies
            string strDefPIALocation = "";
            Assembly oAssembly = null;
            try
            {
                ptr_PIA_ASSM_AUTH_TYPE_GUID = "TypeLib\\{" + thetypeLibAttr.guid.ToString() + "}\\" + Hex(thetypeLibAttr.wMajorVerNum) + "." + Hex(thetypeLibAttr.wMinorVerNum);
                PIA_ASSM_AUTH_TYPE_GUID_Alt = "TypeLib\\{" + thetypeLibAttr.guid.ToString() + "}\\" + thetypeLibAttr.wMajorVerNum.ToString() + "." + thetypeLibAttr.wMinorVerNum.ToString();

                _keyLocationRoot = Registry.ClassesRoot.OpenSubKey(ptr_PIA_ASSM_AUTH_TYPE_GUID, false);
                if (_keyLocationRoot == null)
                    _keyLocationRoot = Registry.ClassesRoot.OpenSubKey(PIA_ASSM_AUTH_TYPE_GUID_Alt, false);

                if (_keyLocationRoot != null)
                {
                    // Both values default to empty strings when absent; if neither key opens, they
                    // stay empty and nothing is returned.
                    strLocationHelper = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_keyLocationRoot.GetValue("PrimaryInteropAssemblyName", "")); //Get the _PrimaryInteropAssemblyName_
                    strPIACodeBase = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_keyLocationRoot.GetValue("PrimaryInteropAssemblyCodeBase", "")); //Get the PrimaryInteropAssemblyCodeBase
                }
                if (strLocationHelper != "")
                {
                    //This means we have a valid strong name for the PIA
                    if (strPIACodeBase != "")
                    {
                        //we've an absolute path to the PIA Wrapper
                        try
                        {
                            System.Uri codeBaseUri = new System.Uri(strPIACodeBase);
                            strPIALocation = codeBaseUri.AbsolutePath;
                            if (strPIALocation.StartsWith("/"))
                            {
                                if (strPIALocation.Length > 1)
                                    strPIALocation = strPIALocation.Substring(1);
                                else
                                    strPIALocation = "";
                            }
                            strDefPIALocation = Path.GetFullPath(strPIALocation);

                            if (!File.Exists(strDefPIALocation))
                            {
                                strDefPIALocation = "";
                            }
                            else
                            {
                                try
                                {
                                    // Loading checks that the file is a managed assembly; if the
                                    // load fails, the path is cleared and the load by assembly
                                    // name below runs instead.
                                    Assembly.LoadFrom(strDefPIALocation);
                                }
                                catch (Exception ex)
                                {
                                    //Ignore, since not every class has its counter assembly as a PIA
                                    strDefPIALocation = "";
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    if (strDefPIALocation == "")
                    {
                        try
                        {
                            oAssembly = Assembly.Load(strLocationHelper);

                            if (oAssembly != null)
                            {
                                strDefPIALocation = (oAssembly.Location);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (_keyLocationRoot != null)
                {
                    _keyLocationRoot.Close();
                    _keyLocationRoot = null;
                }
            }

            result = strDefPIALocation;
            return result;
        }

        /// <summary>
        /// Loads the assembly file, reports its simple name through AssemblyName and returns a
        /// namespace from its types. For ActiveX references this is the namespace of the first type
        /// with a base class named AxHost, or of the last type when none has one; otherwise it is
        /// the namespace of the first type. A load or type-loading exception gives an empty
        /// namespace, with AssemblyName possibly already set.
        /// </summary>
        private string GetRootNamespaceNameFromAssembly(string AssemblyFilename, bool fAxCtl, ref string AssemblyName)
        {
            string result;
            Type[] typs;
            string nSpace = "";
            Type typ = null;
            AssemblyName = "";
            try
            {
                Assembly oAssembly = Assembly.LoadFrom(AssemblyFilename);

                System.Reflection.AssemblyName assemblyName = oAssembly.GetName();
                if (assemblyName != null) AssemblyName = assemblyName.Name;

                typs = oAssembly.GetTypes();
                if (typs.GetLength(0) > 0)
                {
                    typ = null;
                    if (fAxCtl)
                    {
                        // typ takes each type in turn, so when no type derives from AxHost the
                        // loop leaves it on the last type, not null.
                        foreach (Type type in typs)
                        {
                            typ = type;
                            if (DerivesFrom(typ, "AxHost"))
                                break;
                        }
                    }
                    if (typ != null)
                        nSpace = typ.Namespace;
                    else
                        nSpace = typs[0].Namespace;
                }
            }
            catch (Exception ex)
            {
                nSpace = "";
            }
            result = nSpace;
            return result;
        }

        /// <summary>
        /// Same lookup as the two-argument overload, without the Ax prefix.
        /// </summary>
        public static string GetFriendlyNameFromTypeLib(ITypeLib itl)
        {
            string result;
            string val = "";

            if (itl == null)
            {
                result = "";
            }
            else
            {
                val = GetCustomNamespaceName(GetCustData(itl, GUID_NAMESPACE));
                if (val == "")
                {
                    try
                    {
                        String empty = "";
                        itl.GetDocumentation(-1, out val, out empty, out Int32 dwHelpContext, out empty);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                result = val;
            }
            return result;
        }

        /// <summary>
        /// Compares two GUID strings ignoring case and braces, so a braced upper-case string equals
        /// the same digits in the lower-case, unbraced form Guid.ToString gives. Any other
        /// difference in formatting, such as missing hyphens, makes them unequal.
        /// </summary>
        public bool IsEqualGuid(string guid1, string guid2)
        {
            guid1 = guid1.ToLower();
            guid2 = guid2.ToLower();
            guid1 = guid1.Replace("{", "");
            guid1 = guid1.Replace("}", "");
            guid2 = guid2.Replace("{", "");
            guid2 = guid2.Replace("}", "");
            return guid1 == guid2;
        }

        /// <summary>
        /// Opens the named log mutex on first use and creates it when OpenExisting throws, so every
        /// process logging to the same temp file shares one lock. Dispose clears the field, and the
        /// next access opens it again.
        /// </summary>
        public Mutex MutexLog
        {
            get
            {
                if (_mutexLog == null)
                {
                    try
                    {
                        _mutexLog = Mutex.OpenExisting(MUTEX_LOG_NAME);
                    }
                    catch (Exception ex)
                    {
                        // Mutex doesn't exist, so it gets created.
                        _mutexLog = new Mutex(false, MUTEX_LOG_NAME);
                    }
                }
                return _mutexLog;
            }
        }

        /// <summary>
        /// Same lazy open-or-create pattern as MutexLog, for the report mutex used by
        /// GenerateReport.
        /// </summary>
        public Mutex MutexReport
        {
            get
            {
                if (_mutexReport == null)
                {
                    try
                    {
                        _mutexReport = Mutex.OpenExisting(MUTEX_REPORT_NAME);
                    }
                    catch (Exception ex)
                    {
                        // Mutex doesn't exist, so it gets created.
                        _mutexReport = new Mutex(false, MUTEX_REPORT_NAME);
                    }

                }
                return _mutexReport;
            }

        }

        const string MUTEX_REPORT_NAME = "RESUTIL_MUTEX_FOR_REPORT";

        private Mutex _mutexReport;

        const string MUTEX_LOG_NAME = "RESUTIL_MUTEX_FOR_LOG";

        private Mutex _mutexLog;

        /// <summary>
        /// Builds the report from the named log file in OutputDirectory and adds it to the project
        /// file there. Both names are cut down to bare file names first, so any directory part
        /// passed in is ignored. The report mutex serializes this across processes, and an
        /// exception is thrown on after the mutex is released.
        /// </summary>
        public void GenerateReport(string OutputDirectory, string LogFileName, string VBNetProjectFileName)
        {
            try
            {
                LogFileName = Path.GetFileName(LogFileName);
                VBNetProjectFileName = Path.GetFileName(VBNetProjectFileName);

                MutexReport.WaitOne();
                ReportGenerator m_ReportGenerator = new ReportGenerator(Path.Combine(OutputDirectory, LogFileName));
                m_ReportGenerator.GenerateReport(OutputDirectory, OutputDirectory, VBNetProjectFileName);
                m_ReportGenerator.AddReportToProjectFile(Path.Combine(OutputDirectory, VBNetProjectFileName));
            }
            catch (Exception ex)
            {
                // throw without an operand keeps the original stack trace.
                throw; // Swallowing the exception is not a good thing
            }
            finally
            {
                MutexReport.ReleaseMutex();
            }
        }

        /// <summary>
        /// Next X coordinate for AddComponentIntoPane; it starts at 17 and only grows for the life
        /// of the instance.
        /// </summary>
        private int m_CurrentXPositionInPane = 17;

        /// <summary>
        /// Stores a Location resource for the component at the running X position with Y fixed at
        /// 17, then advances X by eight per character plus 24. Example: a first component named
        /// "Timer1" gets (17, 17) and moves X to 17 + 48 + 24 = 89. Errors, including a writer that
        /// Init never opened, are ignored.
        /// </summary>
        public void AddComponentIntoPane(string componentName)
        {
            try
            {
                MutexXPosition.WaitOne();
                Point l = new Point(m_CurrentXPositionInPane, 17);
                m_writer.AddResource(componentName + ".Location", l);
                m_CurrentXPositionInPane = m_CurrentXPositionInPane + 8 * componentName.Length + 24;
            }
            catch (Exception ex)
            {
                //Do not call the console writer because it is not available for this method
            }
            finally
            {
                MutexXPosition.ReleaseMutex();
            }
        }

        /// <summary>
        /// LCID of the current culture of the calling thread.
        /// </summary>
        public int VSEnvironmentLocale
        {
            get { return System.Globalization.CultureInfo.CurrentCulture.LCID; }
        }

        /// <summary>
        /// Walks the base-type chain upward from t's direct base, comparing simple names without
        /// regard to case. t itself is not compared and namespaces are ignored, so any base class
        /// named AxHost matches.
        /// </summary>
        private bool DerivesFrom(Type t, string BaseTypeName)
        {
            bool result = false;
            Type current;

            BaseTypeName = Strings.Trim(BaseTypeName);

            for (current = t.BaseType; current != null; current = current.BaseType)
            {
                if (BaseTypeName.ToLower(System.Globalization.CultureInfo.InvariantCulture) == current.Name.ToLower(System.Globalization.CultureInfo.InvariantCulture))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Appends a line with the current date and time and the message to VBUC_ResUtil.log in the
        /// temp directory, under the named log mutex so that processes do not interleave lines. The
        /// file is opened and closed on every call, and PrintLine puts the two values in separate
        /// print zones. Exceptions from the file calls propagate after the mutex is released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        private void Log(string str)
        {
            MutexLog.WaitOne(); // To protect log file against different processes
            try
            {
                int fnum = FileSystem.FreeFile();
                FileSystem.FileOpen(fnum, System.IO.Path.GetTempPath() + FileName, OpenMode.Append, OpenAccess.Write, OpenShare.Default, -1);
                if (m_fLogStarted == false)
                {
                    m_fLogStarted = true;
                    FileSystem.PrintLine(fnum);
                }
                FileSystem.PrintLine(fnum, DateAndTime.Now, str);
                FileSystem.FileClose(fnum);
            }
            finally
            {
                MutexLog.ReleaseMutex();
            }
        }

        /// <summary>
        /// Final step after conversion: the project's resources are always moved and given a
        /// generated class, and web projects also get the web application settings.
        /// </summary>
        public void UpgradeIsComplete(string SourceProjectPath, string UpgradedProjectPath, bool IsWebProject, string VSNETVersion)
        {
            FixResources(UpgradedProjectPath);

            if (IsWebProject)
                PostProcessProject(UpgradedProjectPath, VSNETVersion);
        }

        /// <summary>
        /// For a project file whose root is VisualStudioProject, sets the ProjectType attribute of
        /// the VisualBasic or CSHARP element to Local and saves. It returns true only when that
        /// happened; a file that fails to load leaves DocumentElement null and gives false.
        /// </summary>
        private bool PreProcessProject(string UpgradedProjectPath)
        {
            bool SaveAsLocal = false;
            XmlDocument projectXml = new XmlDocument();
            try { projectXml.Load(UpgradedProjectPath); }
            catch (Exception ex) { }
            if (projectXml.DocumentElement != null)
            {
                string lpRootNode = Convert.ToString(Interaction.IIf(m_targetLanguage == "VB", "VisualBasic", "CSHARP"));
                XmlNode rootProjectRootNode = projectXml.SelectSingleNode("/VisualStudioProject/" + lpRootNode);
                if (rootProjectRootNode != null)
                {
                    XmlAttribute projectTypeAttribute = rootProjectRootNode.Attributes["ProjectType"];
                    if (projectTypeAttribute != null)
                    {
                        projectTypeAttribute.Value = "Local";
                        projectXml.Save(UpgradedProjectPath);
                        SaveAsLocal = true;
                    }
                }
            }
            return SaveAsLocal;
        }

        //This makes the project "web" enabled.
        private void PostProcessProject(string UpgradedProjectPath, string VSNETVersion)
        {
            // Turns the upgraded MSBuild project into a web application project when its first
            // PropertyGroup still has a ProjectType element. That element is removed,
            // ProjectTypeGuids is inserted after ProjectGuid, and an Import of the web application
            // targets and a ProjectExtensions block from the resources are appended. The .user
            // file, if it loads, gets its own ProjectExtensions block whether or not the project
            // changed.
            string ns_para = "http://schemas.microsoft.com/developer/msbuild/2003";

            XmlDocument projectXml = new XmlDocument();
            try { projectXml.Load(UpgradedProjectPath); }
            catch (Exception ex) { }
            if (projectXml.DocumentElement != null)
            {
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(projectXml.NameTable);
                nsMgr.AddNamespace("ms", ns_para);

                // The second GUID written into ProjectTypeGuids is chosen by target language.
                string lpectGuid = Convert.ToString(Interaction.IIf(m_targetLanguage == "VB", @"{F184B08F-C81C-45F6-A57F-5ABD9991F28F}", @"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}"));
                string strWebTargetsVer = string.Empty;
                // Maps the Visual Studio version to the folder of the web application targets, so
                // "2013" gives v12.0; 2017 and later share v15.0, and an unknown value uses v14.0.
                switch (VSNETVersion)
                {
                    case "2010":
                        strWebTargetsVer = "v10.0";
                        break;
                    case "2012":
                        strWebTargetsVer = "v11.0";
                        break;
                    case "2013":
                        strWebTargetsVer = "v12.0";
                        break;
                    case "2015":
                        strWebTargetsVer = "v14.0";
                        break;
                    case "2017":
                        strWebTargetsVer = "v15.0";
                        break;
                    case "2019":
                        strWebTargetsVer = "v15.0";
                        break;
                    case "2022":
                        strWebTargetsVer = "v15.0";
                        break;
                    default:
                        strWebTargetsVer = "v14.0";
                        break;
                }

                // Only the first PropertyGroup is inspected; without a ProjectType element in it,
                // nothing is written to the project file.
                XmlNode projectNode = projectXml.SelectSingleNode("ms:Project/ms:PropertyGroup", nsMgr);
                if (projectNode != null)
                {
                    XmlNode projectTypeNode = projectNode.SelectSingleNode("ms:ProjectType", nsMgr);
                    if (projectTypeNode != null)
                    {
                        projectNode.RemoveChild(projectTypeNode);
                        XmlNode projectGuidNode = projectNode.SelectSingleNode("ms:ProjectGuid", nsMgr);
                        if (projectGuidNode != null)
                        {
                            // Inserted only when ProjectGuid exists; the Import and extensions
                            // below are added either way.
                            XmlNode projectTypeGuidsNode = projectNode.InsertAfter(projectXml.CreateElement("ProjectTypeGuids", ns_para), projectGuidNode);
                            if (projectTypeGuidsNode != null)
                                projectTypeGuidsNode.InnerText = "{349c5851-65df-11da-9384-00065b846f21};" + lpectGuid;
                        }

                        //this handles the importing the MS Web Auth info
                        XmlNode importNode = projectXml.CreateElement("Import", ns_para);
                        XmlAttribute projectAttribute = projectXml.CreateAttribute("Project");
                        // Example: for "2015" the attribute reads
                        // $(MSBuildExtensionsPath)\Microsoft\VisualStudio\v14.0\WebApplications\Microsoft.WebApplication.targets.
                        projectAttribute.Value = @"$(MSBuildExtensionsPath)\Microsoft\VisualStudio\" + strWebTargetsVer + @"\WebApplications\Microsoft.WebApplication.targets";
                        importNode.Attributes.Append(projectAttribute);

                        //this handles the adding the web project parameters

                        XmlNode projectExtensionsNode = projectXml.CreateElement("ProjectExtensions", ns_para);
                        projectExtensionsNode.InnerXml = My.Resources.MWZ_WebProjectExtension;
                        projectXml.DocumentElement.AppendChild(importNode);
                        projectXml.DocumentElement.AppendChild(projectExtensionsNode);

                        // the namespace gets added somehow since I pass it as a param; remove it as the MS _users file doesn't have this library defined
                        XmlAttribute xmlnsAttribute = projectExtensionsNode.Attributes["xmlns"];

                        if (xmlnsAttribute != null)
                            projectExtensionsNode.Attributes.Remove(xmlnsAttribute);

                        projectXml.Save(UpgradedProjectPath);
                    }
                }
            }

            // A missing or unreadable .user file leaves DocumentElement null and is skipped.
            XmlDocument usersXml = new XmlDocument();
            try { usersXml.Load(UpgradedProjectPath + ".user"); }
            catch (Exception ex) { }
            if (usersXml.DocumentElement != null)
            {
                XmlNode projectExtensionsNode = usersXml.CreateElement("ProjectExtensions", ns_para);
                projectExtensionsNode.InnerXml = My.Resources.MWZ_WebUserProjectExtension;
                usersXml.DocumentElement.AppendChild(projectExtensionsNode);
                usersXml.Save(UpgradedProjectPath + ".user");
            }
        }

        /// <summary>
        /// Moves the MyResources_ .resx files next to the project into the My Project or Properties
        /// folder under the Resources_ name, points the project items at them with generator
        /// settings, adds one Compile item for the designer file, generates that designer class and
        /// adds a Microsoft.VisualBasic reference. Example: for "C:\Out\My App.vbproj",
        /// "MyResources_My_App.resx" becomes "My Project\Resources_My_App.resx" with
        /// "Resources_My_App.Designer.vb" generated beside it. Errors after the folder is created
        /// are logged, not thrown.
        /// </summary>
        private void FixResources(string ProjectPath)
        {
            // move and rename the resource files to where the AST expects them to be
            Log("FixResources Start with path: " + ProjectPath);
            XmlDocument projDoc = new XmlDocument();

            string strMyApplication = ProjectDesignerFolderName;
            string strProjectDesignerNamePrefix = "MyResources_";
            string strExtension = ".vb";
            string strMembers = "My.Resources";
            if (File.Exists(ProjectPath))
            {
                Log("FixResources LoadingPath...");
                projDoc.Load(ProjectPath);
                // Spaces become underscores, so "My App" gives "My_App".
                string strProjectName = Path.GetFileNameWithoutExtension(ProjectPath).Replace(' ', '_');

                // Appends to the field, so each further call on the same instance lengthens the
                // name again; the prefix is a local and starts afresh on each call.
                ProjectResourcesFile += strProjectName;
                strProjectDesignerNamePrefix += strProjectName;
            }
            Log("FixResources Setting Extensions...");
            // The extension is used after ".Designer.", so it has no leading dot here; the default
            // above is always replaced because TargetLanguage allows only VB or CS.
            if (m_targetLanguage == "VB")
            {
                strExtension = "vb";
                strMyApplication = "My Project";
                strMembers = "My.Resources";
            }
            else if (m_targetLanguage == "CS")
            {
                strExtension = "cs";
                strMyApplication = "Properties";
                strMembers = "App.Resources";
            }
            Log("FixResources Setting Additional Paths...");
            // solution path of the project
            string strSolutionPath = Directory.GetParent(ProjectPath).FullName;
            // My project directory - "My Project" VB or "Properties" C#
            string strMyApplicationPath = Path.Combine(strSolutionPath, strMyApplication);
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(strMyApplicationPath);
            Log("FixResources MyApplication Path Exists?: " + Directory.Exists(strMyApplicationPath) + " : '" + strMyApplicationPath + "'");
            System.Collections.ArrayList destResFilesArray = new System.Collections.ArrayList();
            System.Collections.ArrayList sourceResFilesArray = new System.Collections.ArrayList();
            string[] srcFileArray = null;
            try // the user may not have any res files at all
            {
                // Source resource files (temporals created by the compiler for a designer file)
                // In this first step we move the tmp resource file to the provided upgraded path
                srcFileArray = Directory.GetFiles(strSolutionPath, strProjectDesignerNamePrefix + "*resx");
            }
            catch (Exception ex) { }
            try
            {
                Log("FixResources Step1");
                if (srcFileArray != null)
                {
                    // Moves the  the tmp resource file to the Project directory and rename it correctly
                    foreach (string strFile in srcFileArray)
                    {
                        try
                        {
                            // Example: "MyResources_My_App.fr.resx" becomes
                            // "Resources_My_App.fr.resx". The two lists keep the old and new names
                            // at the same index so that step 2 can map one to the other; a file
                            // that fails to copy or delete is skipped and recorded in neither
                            // list.
                            string sourceResFileName = Path.GetFileName(strFile);
                            // the file name only, not the path        
                            string destResFileName = sourceResFileName.Replace(strProjectDesignerNamePrefix, ProjectResourcesFile);
                            Log("  FixResources Step1 - " + strFile);
                            // move the original to the new location, and change its name to the new form
                            // allow overwritting if it already exists
                            File.Copy(strFile, Path.Combine(strMyApplicationPath, destResFileName), true);
                            // delete the pre-AST resource file
                            File.Delete(strFile);
                            // save the dest name
                            destResFilesArray.Add(destResFileName);
                            // save the original name
                            sourceResFilesArray.Add(sourceResFileName);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                Log("FixResources Step2");
                // done ensures that only one designer Compile item is added even when several
                // resource files match. ChildNodes[1] is taken as the Project element, which holds
                // when the file starts with an XML declaration; only the first item group whose
                // first child is Compile or EmbeddedResource is edited.
                bool done = false;
                // Now we edit the .vbproj file and fix the tmp path in the Compile tag node for the generated resource class file
                if (projDoc.ChildNodes[1] != null)
                {
                    //Will iterate only two or three times but the child nodes are not indexed so no other way to get the item in question
                    foreach (XmlNode projChild in projDoc.ChildNodes[1].ChildNodes)
                    {
                        Log("  FixResources Step2 - " + projChild.BaseURI);
                        // | binds tighter than &&, so this reads as HasChildNodes && (first child
                        // is Compile or EmbeddedResource).
                        if (projChild.HasChildNodes && (projChild.FirstChild.Name == "Compile") | (projChild.FirstChild.Name == "EmbeddedResource"))
                        {
                            // this is the itemgroup to contain the 'Compile' entry
                            foreach (XmlNode projSubChild in projChild.ChildNodes)
                            {
                                // Items other than Compile whose Include names a moved file are
                                // pointed at the new folder and name; every child examined must
                                // carry an Include attribute.
                                if (projSubChild.Name != "Compile" && sourceResFilesArray.Contains(projSubChild.Attributes["Include"].Value))
                                {
                                    int i = sourceResFilesArray.IndexOf(projSubChild.Attributes["Include"].Value);
                                    projSubChild.Attributes["Include"].Value = strMyApplication + "\\" + Convert.ToString(destResFilesArray[i]);

                                    // other nodes
                                    XmlNode subnode;
                                    subnode = projDoc.CreateNode(XmlNodeType.Element, "Generator", projDoc.ChildNodes[1].NamespaceURI);
                                    // The code generator name depends on the target language:
                                    // ResXFileCodeGenerator for C#,
                                    // VbMyResourcesResXFileCodeGenerator for VB.
                                    subnode.InnerText = m_targetLanguage == "CS" ? "ResXFileCodeGenerator" : "VbMyResourcesResXFileCodeGenerator";
                                    projSubChild.AppendChild(subnode);

                                    subnode = projDoc.CreateNode(XmlNodeType.Element, "LastGenOutput", projDoc.ChildNodes[1].NamespaceURI);
                                    // Example: "Resources_My_App.resx" gives
                                    // "Resources_My_App.Designer.vb".
                                    subnode.InnerText = destResFilesArray[i].ToString().Replace(".resx", "") + ".Designer." + strExtension;
                                    projSubChild.AppendChild(subnode);

                                    subnode = projDoc.CreateNode(XmlNodeType.Element, "CustomToolNamespace", projDoc.ChildNodes[1].NamespaceURI);
                                    subnode.InnerText = strMembers;
                                    projSubChild.AppendChild(subnode);

                                    // add the "upgrade complete" part, these are elements to be created under the "Compile" Element
                                    Log("  FixResources Step2.2");
                                    if (done == false)
                                    {
                                        // The designer Compile item lands in the same item group
                                        // and depends on the neutral .resx name, whichever file
                                        // matched first.
                                        XmlNode parentNode = projDoc.CreateNode(XmlNodeType.Element, "Compile", projDoc.ChildNodes[1].NamespaceURI);
                                        XmlAttribute attribute = projDoc.CreateAttribute("Include");
                                        attribute.Value = strMyApplication + @"\" + ProjectResourcesFile + ".Designer." + strExtension;
                                        parentNode.Attributes.Append(attribute);

                                        subnode = projDoc.CreateNode(XmlNodeType.Element, "AutoGen", projDoc.ChildNodes[1].NamespaceURI);
                                        subnode.InnerText = "True";
                                        parentNode.AppendChild(subnode);

                                        subnode = projDoc.CreateNode(XmlNodeType.Element, "DesignTime", projDoc.ChildNodes[1].NamespaceURI);
                                        subnode.InnerText = "True";
                                        parentNode.AppendChild(subnode);


                                        subnode = projDoc.CreateNode(XmlNodeType.Element, "DependentUpon", projDoc.ChildNodes[1].NamespaceURI);
                                        subnode.InnerText = ProjectResourcesFile + ".resx";
                                        parentNode.AppendChild(subnode);

                                        projSubChild.ParentNode.AppendChild(parentNode);
                                        done = true;
                                    }
                                }
                            }
                            // Stops after the first qualifying item group, whether or not anything
                            // in it matched.
                            break;
                        }
                    }
                }
                Log("FixResources Step3");

                // Now we generate the VB / C# class for these resources (we could do this in PostProcessProject, or here)
                foreach (string file in destResFilesArray)
                {
                    Log("  FixResources Step3 - " + file);
                    // Only the neutral file gets a generated class; culture files such as
                    // "Resources_My_App.fr.resx" are skipped.
                    if (file == ProjectResourcesFile + ".resx")
                    {
                        string lpMyResourceExtension = ProjectResourcesFile + ".Designer." + strExtension;
                        string strBaseName = ProjectResourcesFile;

                        // The output file containing the class representing the strongly typed .resx file
                        lpMyResourceExtension = Path.Combine(strMyApplicationPath, lpMyResourceExtension);

                        // Input .resx file
                        string strResFile = Path.Combine(strMyApplicationPath, file);

                        // Namespace to place the new output
                        string strCurrentNamespace = "";
                        System.Xml.XmlNamespaceManager nsMgr = new System.Xml.XmlNamespaceManager(projDoc.NameTable);
                        nsMgr.AddNamespace("ms", "http://schemas.microsoft.com/developer/msbuild/2003");

                        Log("  FixResources Step3.2");

                        // The namespace comes from RootNamespace in the first PropertyGroup; for
                        // C# ".Properties" is appended, so "MyApp" gives "MyApp.Properties", and a
                        // missing element gives ".Properties".
                        XmlNode rootNamespace = projDoc.DocumentElement.SelectSingleNode("ms:PropertyGroup/ms:RootNamespace", nsMgr);
                        if (rootNamespace != null)
                            strCurrentNamespace = rootNamespace.InnerText;

                        if (m_targetLanguage == "CS")
                            strCurrentNamespace = strCurrentNamespace + "." + strMyApplication;

                        // Generate new output file
                        GenerateFileFromResource(strCurrentNamespace, strBaseName, strResFile, lpMyResourceExtension);
                    }
                }
                // add a reference to Microsoft.VisualBasic.Dll if it's not already there
                // for the AST #Const directives
                if (destResFilesArray.Count > 0)
                    AddAssemblyReference(projDoc, "Microsoft.VisualBasic");
                // The project file is replaced by deleting it and saving the edited document under
                // the same path.
                Log("FixResources Ending...");
                // save changes to the project file
                File.Delete(ProjectPath);
                projDoc.Save(ProjectPath);
            }
            catch (Exception ex)
            {
                Log("FixResources Error With ProjectPath: " + ProjectPath);
                Log(ex.ToString());
                Log(ex.StackTrace);
            }
            Log("FixResources End");
        }

        /// <summary>
        /// Adds a Reference item by cloning the existing Reference to System and changing its first
        /// attribute, so the new item sits in the same ItemGroup with any child elements copied.
        /// Nothing happens when the reference is already there or no System reference exists.
        /// Example: &lt;Reference Include="System" /&gt; is cloned as &lt;Reference
        /// Include="Microsoft.VisualBasic" /&gt;.
        /// </summary>
        private void AddAssemblyReference(XmlDocument projectXml, string assemblyName)
        {
            var nsMgr = new XmlNamespaceManager(projectXml.NameTable);
            nsMgr.AddNamespace("ms", "http://schemas.microsoft.com/developer/msbuild/2003");
            XmlNode existingNode = projectXml.DocumentElement.SelectSingleNode(string.Format("ms:ItemGroup/ms:Reference[@Include = \"{0}\"]", assemblyName), nsMgr);
            if (existingNode == null)
            {
                XmlNode srcNode = projectXml.DocumentElement.SelectSingleNode("ms:ItemGroup/ms:Reference[@Include = \"System\"]", nsMgr);
                if (srcNode != null)
                {
                    var destNode = srcNode.Clone();
                    srcNode = srcNode.ParentNode;
                    destNode.Attributes[0].Value = assemblyName;
                    srcNode.AppendChild(destNode);
                }
            }
        }

        /// <summary>
        /// Builds a strongly typed resource class from the .resx. StronglyTypedResourceBuilder gets
        /// baseName as class name, My.Resources or App.Resources as the namespace of the generated
        /// code and projectName as the namespace of the embedded resources, with an internal class.
        /// The result is adjusted and written as UTF-8, overwriting outputFile; any exception is
        /// swallowed, leaving no file or the earlier one.
        /// </summary>
        private void GenerateFileFromResource(string projectName, string baseName, string inputResFile, string outputFile)
        {
            string strMembers = "My.Resources";
            var pCodeProvider = default(CodeDomProvider);
            var stringArray = default(string[]);
            var strLanguage = "VisualBasic";

            if (m_targetLanguage == "CS")
            {
                pCodeProvider = new CSharpCodeProvider();
                strLanguage = "CSharp";
                strMembers = "App.Resources";
            }
            else if (m_targetLanguage == "VB")
            {
                pCodeProvider = new VBCodeProvider();
                strLanguage = "VisualBasic";
                strMembers = "My.Resources";
            }

            try
            {
                CodeCompileUnit ccu = StronglyTypedResourceBuilder.Create(inputResFile, baseName, strMembers, projectName, pCodeProvider, true, out stringArray);

                VBResxFileCustomizer(ccu);

                // The code is written by a provider created from the language name, not by the one
                // passed to the builder.
                var cbukOnly = CodeDomProvider.CreateProvider(strLanguage);
                TextWriter outp = new StreamWriter(outputFile, false, System.Text.Encoding.UTF8);
                cbukOnly.GenerateCodeFromCompileUnit(ccu, outp, new CodeGeneratorOptions());
                outp.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adjusts the generated types for Visual Basic output: each type gets the "Module" flag in
        /// its UserData, classes get a globally qualified HideModuleName attribute, and the first
        /// constructor found is removed.
        /// </summary>
        private void VBResxFileCustomizer(CodeCompileUnit ccu)
        {
            foreach (CodeNamespace cn in ccu.Namespaces)
            {
                foreach (CodeTypeDeclaration ctd in cn.Types)
                {
                    ctd.UserData["Module"] = true;

                    if (ctd.IsClass == true)
                    {
                        if (ctd.CustomAttributes == null)
                            ctd.CustomAttributes = new CodeAttributeDeclarationCollection();

                        CodeTypeReference codeTypeRef = new CodeTypeReference(typeof(Microsoft.VisualBasic.HideModuleNameAttribute));
                        codeTypeRef.Options = CodeTypeReferenceOptions.GlobalReference;

                        ctd.CustomAttributes.Add(new CodeAttributeDeclaration(codeTypeRef));
                    }

                    foreach (CodeTypeMember ctm in ctd.Members)
                    {
                        if (ctm is CodeConstructor)
                        {
                            ctd.Members.Remove(ctm);
                            // The break is needed because removing from Members while iterating
                            // over it would invalidate the enumerator, so only one constructor is
                            // removed.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string GetHelpBaseURL()
        {
            return String.Empty;
        }

        /// <summary>
        /// Returns the name of the type with the given GUID from the library's documentation entry.
        /// An invalid GUID string or an unknown type throws to the caller, and the type info is
        /// released in finally either way.
        /// </summary>
        public static string GetRealTypeName(ITypeLib itl, string guid)
        {
            string actualName = "";
            string docString = "";
            ITypeInfo typeInfo = null;
            try
            {
                Guid iid = new Guid(guid);
                itl.GetTypeInfoOfGuid(ref iid, out typeInfo);
                int helpContext;
                string helpFile = string.Empty;
                typeInfo.GetDocumentation(-1, out actualName, out docString, out helpContext, out helpFile);
            }
            finally
            {
                if (typeInfo != null)
                    Marshal.ReleaseComObject(typeInfo);
            }

            return actualName;
        }

        //MODIFIED: Since the code in the conversion output is not an absolute name, the runtime can not load it.
        public string GetCompleteTypeName(string typeName, ref string completeName)
        {
            // Builds a namespace-qualified name for a ProgID by going from ProgID to CLSID, from
            // CLSID to the type-library file, and then joining the library's namespace and the
            // type's own name with a dot. Example: namespace "FooLib" and type "Grid" give
            // "FooLib.Grid"; an empty namespace gives just the type name, and an empty type name
            // empties the result. The return value and completeName are both empty when anything
            // fails.
            string result;

            string guid = GetClassIdForType(typeName);
            string typeLibPath = GetTypeLibPath(guid);
            ITypeLib itl = null;

            try
            {
                var typeLibPathClone = new string(typeLibPath.ToCharArray());

                NativeMethods.LoadTypeLibEx(ref typeLibPathClone, NativeMethods.REGKIND.REGKIND_NONE, ref itl);
                if (itl != null)
                {
                    string declarationName = GetRealTypeName(itl, guid);

                    var typeLibAttr = default(TYPELIBATTR);

                    // The TYPELIBATTR is copied into a managed struct for NamespaceFromTypeLib2.
                    itl.GetLibAttr(out IntPtr itlAttrPtr);

                    typeLibAttr = (TYPELIBATTR)Marshal.PtrToStructure(itlAttrPtr, typeof(TYPELIBATTR));


                    byte refType = 0;
                    string AssemblyName = "";

                    // NamespaceFromTypeLib2 takes its name and type arguments by value, so only
                    // the returned namespace is used.
                    string nameSpace = ((_ResUtil)this).NamespaceFromTypeLib2(itl, typeLibAttr, AssemblyName, (ReferenceType)refType, AssemblyName);

                    if (nameSpace == null)
                        completeName = declarationName;
                    else if (nameSpace == "")
                        completeName = declarationName;
                    else
                        completeName = nameSpace + "." + declarationName;

                    if (declarationName == null)
                        completeName = "";
                    else if (declarationName == "")
                        completeName = "";
                    // The return inside try still runs the finally block, which releases itl.
                    result = completeName;
                    return result;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (itl != null)
                {
                    Marshal.ReleaseComObject(itl);
                    itl = null;
                }
            }
            completeName = "";
            result = "";
            return result;
        }
        /// <summary>
        /// Gets the Guid representation of the type in the system registry
        /// </summary>
        /// <param name="typeName">Name of the type</param>
        /// <returns></returns>
        public static string GetClassIdForType(string typeName)
        {
            // Reads the default value of HKCR\<ProgID>\CLSID; returns null when that key does not
            // exist.
            string result = null;

            RegistryKey progIdKey = Registry.ClassesRoot.OpenSubKey(typeName + "\\CLSID");
            if (progIdKey != null)
            {
                result = Convert.ToString(progIdKey.GetValue(""));
                progIdKey.Close();
            }

            return result;
        }
        /// <summary>
        /// Gets the path where the type is implemented
        /// </summary>
        /// <param name="clsid">The Guid that represents the type being searched</param>
        /// <returns></returns>
        private string GetTypeLibPath(string clsid)
        {
            // Resolves a CLSID to a file. It tries the registered type library first, taking the
            // highest version subkey and then the win32 path for the current LCID, LCID 9 or LCID
            // 0; failing that, the InprocServer32 default value; failing that, LocalServer32 with
            // a trailing /automation switch cut off. It returns an empty string when none is
            // found.
            string result = "";

            RegistryKey key;
            //Opens the typeLib key to find any registered libraries
            RegistryKey typeLibkey = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + clsid + @"\TypeLib");
            //There are some cases that do not have this key, like the MSScript.ScriptControl
            if (typeLibkey != null)
            {
                string typeLibID = typeLibkey.GetValue("").ToString();
                typeLibkey.Close();

                //Gets the version string of the library to find it following the Type Level Versioning concept
                key = Registry.ClassesRoot.OpenSubKey(@"TypeLib\" + typeLibID);
                if (key != null)
                {
                    //Searches the registry until the very last version
                    double auxData = -1;
                    string curVersion = null;
                    string[] subKeys = key.GetSubKeyNames();
                    foreach (string sub in subKeys)
                    {
                        try
                        {
                            // Version subkeys are compared as numbers parsed with the current
                            // culture: of "1.0" and "2.1", "2.1" is chosen. Names that do not
                            // parse are skipped.
                            if (double.Parse(sub) > auxData)
                            {
                                curVersion = sub;
                                auxData = double.Parse(sub);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    if (curVersion != null)
                    {
                        RegistryKey pathKey;
                        //First check for the current language
                        pathKey = key.OpenSubKey(curVersion + "\\" + Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.LCID) + "\\win32");
                        if (pathKey != null)
                        {
                            result = pathKey.GetValue("", null).ToString();
                            pathKey.Close();
                        }
                        else
                        {
                            //Second check for the '9' language (most common resource containing member for win32 implementation)
                            pathKey = key.OpenSubKey(curVersion + "\\9\\win32");
                            if (pathKey != null)
                            {
                                result = pathKey.GetValue("", null).ToString();
                                pathKey.Close();
                            }
                            else
                            {
                                //Third at this point a '0' version implementation should exist
                                pathKey = key.OpenSubKey(curVersion + "\\0\\win32");
                                if (pathKey != null)
                                {
                                    result = pathKey.GetValue("", null).ToString();
                                    pathKey.Close();
                                }
                            }
                        }
                    }
                    key.Close();
                }
            }
            //We still didn't succeed in finding the component or is a VBScript one
            if (result == null || result == "")
            {
                //Look into the InprocServer32 subkey to find a valid *.dll component located in the system
                key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + clsid + @"\InprocServer32");
                if (key != null)
                {
                    object auxData = key.GetValue("");
                    if (auxData != null)
                        result = auxData.ToString();
                    key.Close();
                }
            }
            //If unsuccessful, it's time to look for a *.exe ActiveX component
            if (result == null || result == "")
            {
                key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + clsid + @"\LocalServer32");
                if (key != null)
                {
                    object auxData = key.GetValue("");
                    if (auxData != null)
                    {
                        result = auxData.ToString();
                        //Some CLSID entries specify a sufix to ensure it will run 
                        //like name.exe -automation which launches the telnet on the machine
                        int i = result.ToLower().LastIndexOf(@"/automation");
                        if (i > 0)
                            result = result.Substring(0, i - 1);
                    }
                    key.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a type library to an interop assembly with nSpace as namespace and saves it as
        /// fileName, creating outputPath first if needed; all errors are swallowed.
        /// </summary>
        public void GenerateInteropDll(object itl, string nSpace, string fileName, string outputPath)
        {
            try
            {
                if (!Directory.Exists(outputPath))
                {
                    Directory.CreateDirectory(outputPath);
                }
                string outputFileName = outputPath + @"\" + fileName;
                AssemblyBuilder asb = typeLibConverter.ConvertTypeLibToAssembly(itl, outputFileName, TypeLibImporterFlags.None, conversionEventHandler, null, null, nSpace, null);
                asb.Save(fileName);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Accepts VB or CS in any case and stores it in upper case; anything else throws
        /// ApplicationException and keeps the old value.
        /// </summary>
        public string TargetLanguage
        {
            get { return m_targetLanguage; }
            set
            {
                if (value.ToUpper() == "VB" | value.ToUpper() == "CS")
                {
                    m_targetLanguage = value.ToUpper();
                }
                else
                {
                    throw new System.ApplicationException("Language not supported");
                }
            }
        }
        /// <summary>
        /// Writes a string resource straight to the writer; the value is logged without quotes.
        /// </summary>
        public void AddStringRes(string strName, string strRes)
        {
            Log("AddStringRes(\"" + strName + "\", " + strRes + ")");
            m_writer.AddResource(strName, strRes);
        }

        /// <summary>
        /// Each Init overload replaces m_XmlSolution with a new instance and returns its Init
        /// result, so the iteration state of an earlier solution is lost.
        /// </summary>
        public bool XmlSolution_Init(string sFile, string prjPath, string prjName)
        {
            m_XmlSolution = new XmlSolution();
            return m_XmlSolution.Init(sFile, prjPath, prjName);
        }

        public bool XmlSolution_Init(string sFile, string prjPath, string prjName, string prjOutPath)
        {
            m_XmlSolution = new XmlSolution();
            return m_XmlSolution.Init(sFile, prjPath, prjName, prjOutPath);
        }

        public bool XmlSolution_Init(string sFile, string solutionOutPath)
        {
            m_XmlSolution = new XmlSolution();
            return m_XmlSolution.Init(sFile, solutionOutPath);
        }

        public bool XmlSolution_Init(string sFile)
        {
            m_XmlSolution = new XmlSolution();
            return m_XmlSolution.Init(sFile);
        }

        /// <summary>
        /// The wrappers from here through XmlSolution_GetSharedFileName call m_XmlSolution directly
        /// and throw NullReferenceException when no Init overload has run.
        /// </summary>
        public bool XmlSolution_FindFirstReferencePrjInfo()
        {
            return m_XmlSolution.FindFirstReferencePrjInfo();
        }

        public bool XmlSolution_FindNextReferencePrjInfo()
        {
            return m_XmlSolution.FindNextReferencePrjInfo();
        }

        public bool XmlSolution_FindFirstPreProcessInfo()
        {
            return m_XmlSolution.FindFirstPreProcessInfo();
        }

        public bool XmlSolution_FindNextPreProcessInfo()
        {
            return m_XmlSolution.FindNextPreProcessInfo();
        }

        public string XmlSolution_GetReferenceName()
        {
            return m_XmlSolution.GetReferenceName();
        }

        public string XmlSolution_GetReferenceGuid()
        {
            return m_XmlSolution.GetReferenceGuid();
        }

        public string XmlSolution_GetReferencePath()
        {
            return m_XmlSolution.GetReferencePath();
        }

        public string XmlSolution_GetPreProcessDir()
        {
            return m_XmlSolution.GetPreProcessDir();
        }

        public string XmlSolution_GetExeName()
        {
            return m_XmlSolution.GetExeName();
        }

        public bool XmlSolution_GetIsCircularReference()
        {
            return m_XmlSolution.GetIsCircularReference();
        }

        public bool XmlSolution_FindFirstFilenameClash()
        {
            return m_XmlSolution.FindFirstFilenameClash();
        }

        public bool XmlSolution_FindNextFilenameClash()
        {
            return m_XmlSolution.FindNextFilenameClash();
        }

        public string XmlSolution_GetFilenameClash()
        {
            return m_XmlSolution.GetFilenameClash();
        }

        public bool XmlSolution_FindFirstSharedFile(bool shareProjectActive)
        {
            return m_XmlSolution.FindFirstSharedFile(shareProjectActive);
        }

        public bool XmlSolution_FindNextSharedFile()
        {
            return m_XmlSolution.FindNextSharedFile();
        }

        public string XmlSolution_GetSolutionOutPath()
        {
            return m_XmlSolution.GetSolutionOutPath();
        }

        public string XmlSolution_GetSolutionPrjName()
        {
            return m_XmlSolution.GetSolutionPrjName();
        }

        public string XmlSolution_GetSolutionPrjGuid()
        {
            return m_XmlSolution.GetSolutionPrjGuid();
        }

        public string XmlSolution_GetGlobalInterfacesPrjName()
        {
            return m_XmlSolution.GetGlobalInterfacesPrjName();
        }

        public string XmlSolution_GetGlobalInterfacesPrjGuid()
        {
            return m_XmlSolution.GetGlobalInterfacesPrjGuid();
        }

        public string XmlSolution_GetSharedOutPath()
        {
            return m_XmlSolution.GetSharedOutPath();
        }

        public string XmlSolution_GetSharedPrjGuid()
        {
            return m_XmlSolution.GetSharedPrjGuid();
        }

        public string XmlSolution_GetSharedPrjName()
        {
            return m_XmlSolution.GetSharedPrjName();
        }

        public string XmlSolution_GetSharedFileName()
        {
            return m_XmlSolution.GetSharedFileName();
        }

        /// <summary>
        /// From here, several wrappers return a default when no solution is loaded, mostly an empty
        /// string or false.
        /// </summary>
        public string XmlSolution_GetSharedFileOutPath()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetSharedFileOutPath();
            return string.Empty;
        }

        public string XmlSolution_GetSharedFileMasterProject(string sharedFileName)
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetSharedFileMasterProject(sharedFileName);
            return string.Empty;
        }

        public string XmlSolution_GetInternalPrjGuid(string PrjName, bool TargetGuid)
        {
            return m_XmlSolution.GetInternalPrjGuid(PrjName, TargetGuid);
        }

        public string XmlSolution_GetSupportOutPath()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetSupportOutPath();
            return string.Empty;
        }

        public string XmlSolution_GetHelpersNamespace()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetHelpersNamespace();
            return string.Empty;
        }

        /// <summary>
        /// Without a solution this returns Convert.ToString(true), the text "True";
        /// XmlSolution_GetNETFrameworkVersion below returns the same text.
        /// </summary>
        public string XmlSolution_GetHelpersIntegrationMode()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetHelpersIntegrationMode();
            return Convert.ToString(true);
        }

        public string XmlSolution_GetNETFrameworkVersion()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetNETFrameworkVersion();

            return Convert.ToString(true);
        }

        public string XmlSolution_GetTargetGuid()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetTargetGuid();
            return string.Empty;
        }

        public string XmlSolution_GetCurPreProcessPath()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetCurPreProcessPath();
            return string.Empty;
        }

        public string XmlSolution_GetIndirectReferencesInformationItem()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetIndirectReferencesInformationItem();
            return string.Empty;
        }

        /// <summary>
        /// These methods, through GetUserHints, call m_XmlSolution without a null test and need an
        /// Init overload to have run.
        /// </summary>
        public bool IsBinaryPropsActive()
        {
            return m_XmlSolution.IsBinaryPropsActive();
        }

        public string GetBinaryPropsFiles()
        {
            return m_XmlSolution.GetBinaryPropsFiles();
        }

        public string FindFirstPPInfoProjectPath()
        {
            return m_XmlSolution.FindFirstPPInfoProjectPath();
        }

        public string FindNextPPInfoProjectPath()
        {
            return m_XmlSolution.FindNextPPInfoProjectPath();
        }

        public string GetUserHints(string userHint)
        {
            return m_XmlSolution.GetUserHints(userHint);
        }

        public string GetUserHintsCPP(string userHint)
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetUserHintsCPP(userHint);
            return string.Empty;
        }

        /// <summary>
        /// Empty without a solution, which makes GetAssemblyExeName32Map look in the current
        /// directory.
        /// </summary>
        public string GetUpgradeSolutionPath()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetUpgradeSolutionPath();
            return string.Empty;
        }

        public bool XmlSolution_InitResReferenceInformation()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.InitResReferenceInformation();
            return false;
        }

        public bool XmlSolution_FindNextReference()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.FindNextReference();
            return false;
        }

        public string XmlSolution_GetResRefInfo()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetResRefInfo();
            return string.Empty;
        }

        public string XmlSolution_GetRefType()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetRefType();
            return string.Empty;
        }

        public bool XmlSolution_IsRefInternal()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.IsRefInternal();
            return false;
        }

        public bool XmlSolution_IsManagedType()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.IsManaged();
            return false;
        }

        public string XmlSolution_GetXMLPath()
        {
            if (m_XmlSolution != null)
                return m_XmlSolution.GetXMLPath();
            return string.Empty;
        }

        /// <summary>
        /// Stores a control state object that is already built; GetObjectValue copies a boxed value
        /// type, so the writer gets its own copy. Failures raise again with the current Err number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void AddOCXStateControl(string strName, object ctl)
        {
            try
            {
                m_writer.AddResource(strName, RuntimeHelpers.GetObjectValue(ctl));
            }
            catch (Exception)
            {
                Information.Err().Raise(Information.Err().Number, null, null, null, null);
            }
        }

        /// <summary>
        /// Appends to the XML in mainFile every child of currentFile's first node that is not a
        /// ProjectReference and whose Include value no child of mainFile's first node already has.
        /// mainFile is created with a References root when it is missing and saved only when
        /// something was added. Entries repeated within currentFile are all copied, since they are
        /// compared against mainFile alone. Errors are logged, never thrown.
        /// </summary>
        public void MergeReferenceFiles(string mainFile, string currentFile)
        {
            bool foundUnique;
            XmlDocument DocMain;
            XmlNode RefParentNode;
            DocMain = new XmlDocument();
            var DocCurrent = new XmlDocument();
            var DocNew = new XmlDocument();
            var RefParentNodeNew = DocNew.CreateNode(XmlNodeType.Element, "ReferencesNew", "");
            foundUnique = false;
            try
            {
                if (File.Exists(mainFile))
                {
                    // FirstChild must be the element holding the references; a leading declaration
                    // or comment would take its place.
                    DocMain.Load(mainFile);
                    //Get the main file
                    RefParentNode = DocMain.FirstChild;
                }
                else
                {
                    //Or create a dummy
                    RefParentNode = DocMain.CreateNode(XmlNodeType.Element, "References", "");
                    DocMain.AppendChild(RefParentNode);
                }

                //Load the real project to merge from
                DocCurrent.Load(currentFile);

                //Add any unique references to the node
                foreach (XmlNode refNode in DocCurrent.FirstChild.ChildNodes)
                {
                    // IsUnique is set true when an existing child has the same Include value, and
                    // only nodes left false are copied.
                    bool IsUnique = false;
                    //Get the "Include" attribute
                    var refLocation = refNode.Attributes["Include"];

                    //I know it would be faster using: refNode = Ref.SelectSingleNode("//ProjectReference[@Include = """ & refLocation.Value & """]")
                    //but it crashes...
                    foreach (XmlNode currentProject in RefParentNode.ChildNodes)
                    {
                        var currentRefLocation = currentProject.Attributes["Include"];
                        if (refLocation.Value == currentRefLocation.Value)
                        {
                            IsUnique = true;
                            break;
                        }
                    }
                    if (IsUnique == false && refNode.Name != "ProjectReference")
                    {
                        // Nodes are imported into a scratch document first and then into DocMain,
                        // since a node can only be appended within the document that owns it.
                        var newNode = DocNew.ImportNode(refNode, true);
                        RefParentNodeNew.AppendChild(newNode);
                        foundUnique = true;
                    }
                }

                //If we've found any unique references
                if (foundUnique)
                {
                    //Copy Elements over to MainDoc from DocNew
                    foreach (XmlNode NewRef in RefParentNodeNew.ChildNodes)
                    {
                        var mID = DocMain.ImportNode(NewRef, true);
                        RefParentNode.AppendChild(mID);
                    }
                    //Save
                    DocMain.Save(mainFile);
                }
            }
            catch (Exception ex)
            {
                //Don't let this crash the converter...
                Log("Error trying to merge references from current project. " + ex.ToString());
            }
        }


        /// <summary>
        /// Copies the temporary folder into a backup folder under the solution output path, in a
        /// subfolder named after the VB6 project file, overwriting existing files; nothing happens
        /// unless all five arguments are non-empty. Example: output path "C:\Sol\Out\", upgrade
        /// folder "C:\Sol\Out\UpgradedApp" and project "C:\Src\App.vbp" copy into
        /// "C:\Sol\Out\ASTBackupFolder\App\App.vbp".
        /// </summary>
        public void ASTFilesBackup(string bstrUpgradeOutputFolder, string bstrASTTemporalFolder, string bstrVB6ProjectFilePath, string bstrVBUCSolutionPath, string bstrVBUCSolutionOutputPath)
        {
            if ((bstrUpgradeOutputFolder.Length > 0) & (bstrASTTemporalFolder.Length > 0) & (bstrVB6ProjectFilePath.Length > 0) & (bstrVBUCSolutionPath.Length > 0) & (bstrVBUCSolutionOutputPath.Length > 0))
            {
                //Replace backward double slashes with 
                bstrVBUCSolutionOutputPath = bstrVBUCSolutionOutputPath.Replace(@"\\", @"\");

                // Removes every occurrence of the output path followed by "Upgraded", leaving the
                // part that names this project.
                string bstrFilesBackupPath = bstrUpgradeOutputFolder.Replace(bstrVBUCSolutionOutputPath + "Upgraded", "");

                string destinationPath = bstrVBUCSolutionOutputPath + "ASTBackupFolder" + Path.DirectorySeparatorChar + bstrFilesBackupPath;

                // The last segment after the directory separator is taken as the project file
                // name, such as "App.vbp".
                string[] parts = bstrVB6ProjectFilePath.Split(Path.DirectorySeparatorChar);
                string bstrVB6ProjectFileName = parts[parts.Length - 1];
                string sFolders_VB6ProjOnly = Path.Combine(destinationPath, bstrVB6ProjectFileName);
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(bstrASTTemporalFolder, sFolders_VB6ProjOnly, true);
            }
        }
    }
}
