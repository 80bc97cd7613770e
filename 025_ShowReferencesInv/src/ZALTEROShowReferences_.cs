using Inventor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Show.References.Inv.Properties;
using ProgressBar = Inventor.ProgressBar;
/// <summary>
/// Liest die inventor Dokumente Struktur aus,
/// </summary>

namespace Show.References.Inv
{
    public partial class ZALTEROShowReferences : INotifyPropertyChanged
    {
        // container (Windows Form Container) des referenzierenden Strukturbaum's
        private ZALTEROContainerForWPF _cCont = null;
        // Startknoten des referenzierenden Strukturbaum's
        private ZALTEROModel _cRootModel = null;
        // globale liste die jeweils ein Dokument referenziert
        private List<Document> _cGlobalDocuments;
        private ProgressBar _cProgress = null;
        private string _sLayoutAlgorithmType;
        private List<ZALTEROLayoutAlgorithmType> _acLayoutAlgorithmTypes = new List<ZALTEROLayoutAlgorithmType>();
        private ZALTEROModelGraph _cGraph;
        public ZALTEROModelGraph Graph
        {
            get
            {
                return _cGraph;
            }
            set
            {
                _cGraph = value;
                NotifyPropertyChanged("Graph");
            }
        }
        public IEnumerable<string> LayoutAlgorithmTypes
        {
            get
            {
                // The list offers the localized texts, which are the values the
                // LayoutAlgorithmType setter accepts.
                return _acLayoutAlgorithmTypes.Select(i => i.LocalizedText);
            }
        }
        internal Inventor.Application GetInventorApplication()
        {
            return _addIn.InventorApplication;
        }
        public string LayoutAlgorithmType
        {
            get
            {
                return _sLayoutAlgorithmType;
            }
            set
            {
                // The setter takes the localized text but stores the internal name, so the getter
                // returns a name such as "Tree"; a text not in the list makes First throw
                // InvalidOperationException.
                _sLayoutAlgorithmType = _acLayoutAlgorithmTypes.First(i => i.LocalizedText == value).Name;
                NotifyPropertyChanged("LayoutAlgorithmType");
            }
        }
        /// <summary>
        /// Anzahl aller referenzierten Dokumenten unter Berücksichtigung der Verschachtelungstiefe
        /// </summary>
        public int AllReferencedItemsCounter { get; set; } = 0;
        // für jedes neue refenzierende Element wird ein Zähler erhöht
        public void UpdateProgress(Document cInventorModel)
        {
            // Each document advances the progress bar only once, however often it is referenced;
            // the lookup is linear in the documents seen so far.
            if (!_cGlobalDocuments.Contains(cInventorModel))
            {
                _cGlobalDocuments.Add(cInventorModel);
                if (_cProgress != null)
                    _cProgress.UpdateProgress();
            }
        }
        // Konstruktor
        public ZALTEROShowReferences(PelsaVel.Autodesk.Apps.Inventor.InventorAddIn addIn)
        {
            _addIn = addIn;
            _cCont = null;
        }
        // auslesen der Inventor Struktur
        public void ShowReferences()
        {

            StandardAddInServer._logger.Info("Reading models structure starts...");
            // mit dieser Methode wird der unter Inventor referenzierte Strukturbaum eingelesen
            // Laden des aktiven Dokumentes
            Document doc = _addIn.InventorApplication.ActiveDocument;
            //wenn ist nicht der Assemblykontext geöffnet, druchsuche zurück
            if (!(doc is AssemblyDocument))
            {
                 // Returns before the status bar or progress bar are touched, so nothing has to be
                 // restored here.
                 StandardAddInServer.MsgBox(string.Format(Resources.OpenAssembly));
                return;
            }
            // erstelle eine statusbarausgabe (Fortschrittsbalken Bearbeitung)
            string strLastStatus = _addIn.InventorApplication.StatusBarText;
            _addIn.InventorApplication.StatusBarText = Resources.StatusTextRead;
            // Anzahl aller referenzierten Dokumenten unter Berücksichtigung der Verschachtelungstiefe
            AllReferencedItemsCounter = ((AssemblyDocument)doc).AllReferencedDocuments.Count + 1;
            // hole die Größe der bis zu dieser Ebene refenzierten Dokumente -> Liste mit gesamt Größe AllReferencedItemsCounter initialisieren
            _cGlobalDocuments = new List<Document>(AllReferencedItemsCounter);
            // erstelle eine Size des Fortschrittsbalken.
            _cProgress = _addIn.InventorApplication.CreateProgressBar(true, AllReferencedItemsCounter, Resources.ProgressBarText, false);
            // The graph, the document list and the progress bar must all exist before the root
            // model is built, because building it fills the graph and reports progress through
            // this object.
            try
            {
                Graph = new ZALTEROModelGraph();
                _cRootModel = new ZALTEROAssemblyModel(doc, Graph, this, ZALTERODocumentType.Root);
            }
            catch
            {
                // A failed reading closes the progress bar and restores the status bar text too.
                _cProgress.Close();
                _addIn.InventorApplication.StatusBarText = strLastStatus;
                throw;
            }
            // beenden der Progress Bar
            _cProgress.Close();

            StandardAddInServer._logger.Info("Reading models structure ready. Found: {0} different items", AllReferencedItemsCounter);
            StandardAddInServer._logger.Info("Creating viewModel starts...");
            //Erstelle auf der Basis der eingelesenen Inventor Model Datei den WPF-Visualisierung
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("Tree", Resources.Tree));
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("Circular", Resources.Circular));
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("EfficientSugiyama", Resources.EfficientSugiyama));
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("BoundedFR", Resources.BoundedFR));
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("ISOM", Resources.ISOM));
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("LinLog", Resources.LinLog));
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("CompoundFDP", Resources.CompoundFDP));
            _acLayoutAlgorithmTypes.Add(new ZALTEROLayoutAlgorithmType("KK", Resources.KK));
            LayoutAlgorithmType = Resources.Tree;
            

            _cCont = new ZALTEROContainerForWPF(_addIn, this);
            // After the window closes _cCont is null, so Close must only be called while the
            // window is open.
            _cCont.FormClosed += delegate (object s, FormClosedEventArgs e)
            {
                // Referenz freigeben
                _cCont = null;
            };
            // bereitstellung des angezeigten Inhalts vor dem Show des Containers durchführen.
            _addIn.InventorApplication.StatusBarText = strLastStatus;
            // Show is not modal, so this method returns while the window stays open.
            _cCont.Show();         
            }

        internal void Close()
        {
            // Hides the window rather than closing it, so the FormClosed handler does not run
            // here.
            _cCont.Visible = false;
        }

        // Event Handler

        
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
