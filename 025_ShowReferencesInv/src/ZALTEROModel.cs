/*
 * Abstract base for graph nodes, one per referenced Inventor document. The constructor adds the
 * node to the shared graph, derives the short name and reports progress; subclasses set
 * DocumentType afterwards. The images, size and tooltip are built on first read and then cached.
 * Size also triggers the thumbnail fetch that decides between a large and a small node.
 * OpenDocument closes the dialog before opening the file in Inventor.
 */
using PelsaVel.Autodesk.Apps.Inventor.Utils;
using PelsaVel.Thumbnails;
using Inventor;
using System;
using System.IO;
using System.Text;
using System.Windows.Media;
using System.Windows.Threading;
using static Show.References.Inv.StandardAddInServer;

namespace Show.References.Inv
{
    public abstract class ZALTEROModel
    {
        #region Fields
        /// <summary>
        /// Property set and property names used by CreateToolTipInfos to read iProperties.
        /// </summary>
        public static string T_PROP_DESIGNTRACK = "Design Tracking Properties";
        public static string T_PROP_SUMMARY = "Inventor Summary Information";

        public static string T_Thumbnail_In_Summery = "Thumbnail";
        public static string T_Icon_In_Designtrack = "Part Icon";

        public static string T_PROP_DATE_CRE = "Creation Time";
        public static string T_PROP_DESIGNER = "Designer";

        public static string T_PROP_AUTHOR = "Author";


        /// <summary>
        /// Occurrence count within the parent assembly: it starts at 1 and only IncreaseCounter
        /// raises it.
        /// </summary>
        protected int _iSameDocumentsCounter;

        protected ImageSource _cThumbnailSrc;
        protected ImageSource _cInvDocTypeSrc;
        protected ImageSource _cStdSrc;

        protected string _cToolTipInfos;


        protected ZALTEROShowReferences _cAction;

        /// <summary>
        /// True only after a document with a thumbnail reached the thumbnail fetch without an
        /// exception; Size reads it.
        /// </summary>
        private bool _bBigPicture;
        #endregion Fields

        #region Properties

        public string Name { get; protected set; }

        public string FullName { get; protected set; }

        public Document InventorDocument { get; protected set; }


        protected ZALTEROModelGraph ModelGraph { get; private set; }

        public ZALTERODocumentType DocumentType { get; protected set; }

        /// <summary>
        /// Label text with a trailing space, e.g. 1 gives "1 " + CounterString1 + " " and 3 gives
        /// "3 " + CounterStringMore + " ".
        /// </summary>
        public string SameDocumentsCounter
        {
            get
            {
                if (_iSameDocumentsCounter != 1)
                {
                    return _iSameDocumentsCounter.ToString() + " " + Properties.Resources.CounterStringMore + " ";
                }
                else
                {
                    return _iSameDocumentsCounter.ToString() + " " + Properties.Resources.CounterString1 + " ";
                }
            }
        }

        #endregion Properties

        #region Public Constructors


        public ZALTEROModel(Document cInvDoc, ZALTEROModelGraph cGraph, ZALTEROShowReferences cAction)
        {
            _iSameDocumentsCounter = 1;
            InventorDocument = cInvDoc;

            ModelGraph = cGraph;
            _cAction = cAction;

            // The vertex is added before the names are derived, so any later step that throws
            // leaves the vertex in the graph.
            ModelGraph.AddVertex(this);

            FullName = InventorDocument.FullDocumentName;
            // E.g. "C:\a\b.ipt" has its last separator at 4, so Name becomes "b.ipt"; with no
            // separator the index is -1 and Name is the whole string.
            int iLastIndexOf = FullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            Name = FullName.Substring(iLastIndexOf + 1);
            _cToolTipInfos = null;

            cAction.UpdateProgress(cInvDoc);

        }
        #endregion Public Constructors

        #region Public Methods

        public void IncreaseCounter()
        {
            _iSameDocumentsCounter++;
        }
        #endregion Public Methods

        #region Properties

        public ImageSource StandardImageSource
        {
            get
            {
                if (_cStdSrc == null)
                {
                    _cStdSrc = CreateInventorDocumentTypeImageSource(false);
                }
                return _cStdSrc;
            }
        }

        public ImageSource InventorDocumentTypeImageSource
        {
            get
            {
                // The limit is checked on every read, and null is not cached, so the result
                // follows the current counter.
                if (_cAction.AllReferencedItemsCounter > 300) // zu viel und man sieht nichts mehr
                {
                    return null;
                }
                if (_cInvDocTypeSrc == null)
                {
                    _cInvDocTypeSrc = CreateInventorDocumentTypeImageSource(true);
                }
                return _cInvDocTypeSrc;
            }
        }

        public ImageSource ThumbnailImageSource
        {
            get
            {
                if (_cThumbnailSrc == null)
                {
                    _cThumbnailSrc = CreateThumbnailSource();
                }
                return _cThumbnailSrc;
            }
        }
        /// <summary>
        /// Reading Size forces the thumbnail to be created, because only that step sets
        /// _bBigPicture. The result is 200 for a real thumbnail and 30 for the icon fallback.
        /// </summary>
        public int Size
        {
            get
            {
                if (_cThumbnailSrc == null) // nur wenn es noch nicht angezeigt wurde
                {
                    _cThumbnailSrc = CreateThumbnailSource();
                }
                if (_bBigPicture == true)
                {
                    return 200;
                }
                return 30;
            }
        }

        public string ToolTipFileInfos
        {
            get
            {
                if (_cToolTipInfos == null)
                {
                    _cToolTipInfos = CreateToolTipInfos();
                }
                return _cToolTipInfos;
            }
        }

        #endregion Properteis

        #region Private Methods

        private ImageSource CreateInventorDocumentTypeImageSource(bool bIsTransparent)
        {
            // Takes the icon of the top node in the document's active browser pane.
            stdole.IPictureDisp cImageObj = ((Inventor.NativeBrowserNodeDefinition)InventorDocument.BrowserPanes.ActivePane.TopNode.BrowserNodeDefinition).Icon;
            if (cImageObj == null)
            {
                // No browser icon, so no type image; StandardImageSource would come back here.
                return null;
            }
            return ZALTEROPictureDispConverter.ConvertIPictureDipsToImageSource(cImageObj, bIsTransparent);
        }

        /// <summary>
        /// Returns one of three results: the type icon when the document has no thumbnail, a
        /// 256x256 image read from the file path, or the standard icon if anything throws.
        /// </summary>
        protected ImageSource CreateThumbnailSource()
        {
            try
            {
                if (InventorDocument.Thumbnail == null)
                {
                    // This can be null when more than 300 items are referenced.
                    return InventorDocumentTypeImageSource;
                }
                // Set before the fetch; a fetch that throws gives the standard icon and resets it.
                _bBigPicture = true;
                return ThumbnailFactory.GetThumbnailImageSource(this.FullName, 256, 256);
            }
            catch
            {
                _bBigPicture = false;
                return StandardImageSource;
            }
        }


        #endregion Private Methods

        /// <summary>
        /// Closes the dialog first, then opens and activates the document. Invoke waits until the
        /// action has run at ApplicationIdle priority on the current thread's dispatcher.
        /// </summary>
        public void OpenDocument()
        {
            _cAction.Close();

            Action cAction = new Action(() =>
            {
                try
                {
                    // Opens the document visible. A failure to open or activate is shown.
                    Document cDoc = _cAction.GetInventorApplication().Documents.Open(FullName, true);
                    cDoc.Activate();
                }
                catch (Exception ex)
                {
                    // Errors are shown in a message box rather than thrown, so a bad path does not
                    // reach the caller.
                    StandardAddInServer.MsgBox(ex.Message, true);
                }
            });
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(cAction, DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// Builds three lines: the full name, then the creation time with the Author label and
        /// author, then the last write time with the Designer label and designer. Nothing is caught
        /// here, so a missing property or a value of an unexpected type throws out of
        /// ToolTipFileInfos, which leaves the cache null and retries on the next read.
        /// </summary>
        internal string CreateToolTipInfos()
        {
            StringBuilder cToolTip = new StringBuilder(200);
            cToolTip.AppendLine(FullName);

            PropertySet cReadPropertiesDesign = InventorDocument.PropertySets[T_PROP_DESIGNTRACK];
            PropertySet cReadPropertiesSummery = InventorDocument.PropertySets[T_PROP_SUMMARY];

            _logger.Debug("Reading existing iProperty values...");

            string sDesigner = (string)cReadPropertiesDesign[T_PROP_DESIGNER].Value;
            string sAuthor = (string)cReadPropertiesSummery[T_PROP_AUTHOR].Value;
            DateTime cCreation = (DateTime)cReadPropertiesDesign[T_PROP_DATE_CRE].Value;
            DateTime cLastwrite = GetLastWriteDate();


            cToolTip.Append(cCreation.ToShortDateString() + "  " + cCreation.ToShortTimeString() + Properties.Resources.Author);
            cToolTip.AppendLine(sAuthor);
            cToolTip.Append(cLastwrite.ToShortDateString() + "  " + cLastwrite.ToShortTimeString() + Properties.Resources.Designer);
            cToolTip.Append(sDesigner);
            return cToolTip.ToString();
        }

        /// <summary>
        /// Reads the file's last write time; if that throws, the current time is used instead.
        /// </summary>
        private DateTime GetLastWriteDate()
        {
            try
            {
                FileInfo cFileInfo = new FileInfo(this.FullName);
                return cFileInfo.LastWriteTime;
            }
            catch (Exception)
            {
                return DateTime.Now;
            }

        }
    }
}
