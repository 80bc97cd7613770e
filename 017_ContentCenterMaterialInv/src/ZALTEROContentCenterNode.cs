using System;
using System.IO;
using System.Windows.Media.Imaging;
using Inventor;
using PelsaVel.Thumbnails;

namespace ContentCenter.Material.Inv
{
  /// <summary>
  /// Node (element) in content hierarchy structure tree/graph for content center parts. 
  /// </summary>
  public class ZALTEROContentCenterNode : ZALTERONode
  {
    private const string _T_MAT_SEP = "_";

    #region Properties

    private System.Drawing.Image _cStdImageSrc;
    private System.Drawing.Image _cThumbnailImageSrc;
    private Inventor.ComponentOccurrence _cOcc;
    /// <summary>
    /// A thumbnail image got from occurrence (part from content center).
    /// </summary>
    public System.Drawing.Image ThumbnailImageSrc
    {
      get
      {
        // Built lazily on first access. A null result, for example from the fallback, is retried
        // on the next access.
        if (_cThumbnailImageSrc == null)
          _cThumbnailImageSrc = CreateThumbnailSource();
        return _cThumbnailImageSrc;
      }
    }

    /// <summary>
    /// Standard image for a library.
    /// </summary>
    public System.Drawing.Image StdImageSrc
    {
      get
      {
        if (_cStdImageSrc == null)
          _cStdImageSrc = CreateStandardImageSource();
        return _cStdImageSrc;
      }
    }

    #endregion Properties

    #region constructor

    /// <summary>
    /// Default contructor
    /// </summary>
    /// <param name="cOccInParent">Content center part occurrence in parent(sub) assembly.</param>
    /// <param name="sName">Name of element (directory, library, ContentCenterPart)</param>
    /// <param name="cType">Type of element (directory, library, ContentCenterPart)</param>
    internal ZALTEROContentCenterNode(Inventor.ComponentOccurrence cOccInParent, string sName, NodeType cType) : base(sName,cType)
    {
      DocName = cOccInParent.Definition.Document.FullFileName;
      _cThumbnailImageSrc = null;
      _cStdImageSrc = null;
      _cOcc = cOccInParent;
    }

    #endregion constructor

    /// <summary>
    /// After new material was assigned some properties need to be updated.
    /// The new file name is a combination of the original content center file name
    /// and the new material.
    /// </summary>
    /// <param name="sMaterial">The new material.</param>
    /// <returns>The new file name.</returns>
    public string GetNewFileName(string sMaterial)
    {
      string sMat = GetMaterial();
      // The old material is replaced in the file name only, not in its folders. With "Steel" and
      // "Brass", "D:\Steel\M8_Steel.ipt" becomes "D:\Steel\M8_Brass.ipt".
      string sFile = System.IO.Path.GetFileName(DocName);
      if (sFile.Contains(_T_MAT_SEP+sMat))
        return DocName.Substring(0, DocName.Length - sFile.Length) + sFile.Replace(sMat, sMaterial);
      else
        return DocName.Substring(0, DocName.Length - 4) + _T_MAT_SEP + sMaterial + ".ipt";
    }

    /// <summary>
    /// A new display name was assigned with a combination of new and original material.
    /// </summary>
    /// <param name="sNewMat">The new material in file name.</param>
    /// <returns>The new display name.</returns>
    public string GetNewDisplayName(string sNewMat)
    {
      string sMat = GetMaterial();
      
      StandardAddInServer._logger.Info("GetNewDisplayName:  Material alt: {0}, Material neu: {1}", sMat, sNewMat); 
 
      // An occurrence name ends in ":" plus an instance number, so "M8:1" gives the base "M8". A
      // name without ":" makes LastIndexOf return -1 and Substring throw.
      int nInd = _cOcc.Name.LastIndexOf(":");
      string sName = _cOcc.Name.Substring(0,nInd);
      if (sName.Contains(_T_MAT_SEP + sMat))
      {
        // Same rule as the file name: "M8_Steel" becomes "M8_Brass". Otherwise the material is
        // appended, giving "M8_Brass".
        return sName.Replace(sMat, sNewMat);
      }
      else
      {
        return sName+ _T_MAT_SEP + sNewMat ;
      }
    }

    #region public methods

    /// <summary>
    /// Collects all node which are checked.
    /// </summary>
    /// <param name="acNodes">List of checked content center nodes.</param>
    internal override void GetAllCheckedPartNodes(System.Collections.Generic.List<ZALTEROContentCenterNode> acNodes)
    {
      if (this.Checked)
        acNodes.Add(this);
    }

    /// <summary>
    /// Returns all content center part nodes
    /// </summary>
    /// <param name="acNodes">List which takes the tree nodes.</param>
    internal override void GetAllPartNodes(System.Collections.Generic.List<ZALTEROContentCenterNode> acNodes)
    {
      acNodes.Add(this);
    }

    /// <summary>
    /// Takes a thumbnail (.png) export from Inventor.
    /// </summary>
    /// <returns>The image as System.Drawing.Image</returns>
    private System.Drawing.Image CreateThumbnailSource()
    {
      try
      {
        stdole.IPictureDisp pic = _cOcc.Definition.Document.Thumbnail;
        // A document without a thumbnail falls back to the standard image. That image is currently
        // null.
        if (pic == null)
          return StdImageSrc;
        // The 256x256 image is read from the file on disk through DocName, not taken from pic. It
        // is encoded as BMP so that a System.Drawing.Bitmap can be built from it.
        BitmapSource bmsrc = ThumbnailFactory.GetThumbnailImageSource(DocName, 256, 256);
        System.Drawing.Bitmap bmap;
        using (MemoryStream outStream = new MemoryStream())
        {
          BitmapEncoder enc = new BmpBitmapEncoder();
          enc.Frames.Add(BitmapFrame.Create(bmsrc));
          enc.Save(outStream);
          // A Bitmap reads its stream for its whole life, so it is copied before the stream closes.
          using (System.Drawing.Bitmap cStreamBitmap = new System.Drawing.Bitmap(outStream))
            bmap = new System.Drawing.Bitmap(cStreamBitmap);
        }
        return bmap;
      }
      catch
      {
        // Any failure while building the thumbnail is swallowed and the standard image is returned
        // instead.
        return StdImageSrc;
      }
    }

    /// <summary>
    /// not implemented
    /// </summary>
    /// <returns></returns>
    private System.Drawing.Image CreateStandardImageSource()
    {
      return null;
    }

    /// <summary>
    /// The material name of the content center part document.
    /// </summary>
    /// <returns>Corresponding material name.</returns>
    public string GetMaterial()
    {
      // The cast fails unless the occurrence's definition is a part definition.
      PartComponentDefinition pcd = (PartComponentDefinition)_cOcc.Definition;
      return pcd.Material.Name;
    }
    
    /// <summary>
    /// Creates a new model which is based on the original content center part:
    /// the new material is taken and a new file name is created from base part
    /// file name and the new material and a new directory folder.
    /// </summary>
    /// <param name="sNewMaterial">The new material used in the new model file.</param>
    /// <returns></returns>
    private string CreateNewModel(string sNewMaterial)
    {
      string sNewFileName = GetNewFileName(sNewMaterial);
      if (string.IsNullOrEmpty(sNewFileName))
        return null;

      // When the new name equals the current file, nothing is written and the current path is
      // returned, so Replace swaps the occurrence for the same file.
      if (sNewFileName == DocName || System.IO.File.Exists(sNewFileName))
      {
        StandardAddInServer._logger.Info("File already exists: {0}", sNewFileName);
        return sNewFileName;
      }
      else
      {
        StandardAddInServer._logger.Info("Creating new file for: {0} ;new name: {1}  ...", FullPath, sNewFileName);

        string sTempFileName = GetTemporaryFileName(sNewFileName);
        if (string.IsNullOrEmpty(sTempFileName))
          return null;
        StandardAddInServer._logger.Info("Creating temporary file {0} ...", sTempFileName);
        
        string sNewDisplayName = GetNewDisplayName(sNewMaterial);
        
        Application cApp = (Application)_cOcc.Definition.Application;
        // A temp file left by an earlier run or by another part of the same name is removed, so
        // the copy is always written from this part with the new material.
        System.IO.File.Delete(sTempFileName);
        if (!System.IO.File.Exists(sTempFileName))
        {
          // SaveAs with the copy flag writes the temp file and keeps the open document bound to
          // its original path. Closing it afterwards lets the copy be opened and edited as its own
          // document.
          _cOcc.Definition.Document.SaveAs(sTempFileName, true);
          _cOcc.Definition.Document.Close(true);
          StandardAddInServer._logger.Info("Temp file {0} created", sTempFileName);  
          PartDocument doc = (PartDocument)cApp.Documents.Open(sTempFileName, false);
          // The material is looked up by name in the copied document's material collection. A name
          // unknown there is not handled here.
          doc.ComponentDefinition.Material = doc.Materials[sNewMaterial];
          doc.DisplayName = sNewDisplayName;
          doc.Save(); 
          doc.Close();
        }
        // File.Copy without overwrite throws if the target exists. Reaching this branch already
        // requires that sNewFileName does not exist.
        System.IO.File.Copy(sTempFileName, sNewFileName); 

        return sNewFileName;
      }
    }

    private string GetTemporaryFileName(string sNewFileName)
    {
      int nIndex = sNewFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
      // Skips the separator. For "C:\lib\M8_Steel.ipt" the index points at the backslash, so the
      // temp name becomes "M8_Steel.ipt" in the temp folder.
      string sTempFileName = System.IO.Path.GetTempPath() + sNewFileName.Substring(nIndex + 1);
      return sTempFileName;
    }

    /// <summary>
    /// Replaces a node: new material is taken, new file is created.
    /// </summary>
    /// <param name="sNewMaterial">New material.</param>
    /// <returns></returns>
    internal bool Replace(string sNewMaterial)
    {
      string sNewModel = CreateNewModel(sNewMaterial);
      if (string.IsNullOrEmpty(sNewModel))
        return false;
      if (Parent != null && _cOcc != null)
      {
        // The occurrence is replaced by the new file with false, which is meant to affect only
        // this occurrence and not all occurrences of the part.
        _cOcc.Replace(sNewModel, false);
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Save the checkings of this node to a dictionary.
    /// </summary>
    /// <param name="cNames2Checked">A dictionary which contains the checkings.</param>
    internal void SaveCheckings(ref System.Collections.Generic.Dictionary<string, bool> cNames2Checked)
    {
      if (this.Checked)
        cNames2Checked.Add(_cOcc.Parent.Parent.FullDocumentName + _cOcc.Definition.Document.FullDocumentName + Text, Checked);
    }
    
    /// <summary>
    /// Loads the checkings of this node from a given dictionary...
    /// </summary>
    /// <param name="cNames2Checked">The source of the checking settings.</param>
    internal void ResetCheckings(ref System.Collections.Generic.Dictionary<string, bool> cNames2Checked)
    {
      // Nodes without a stored key keep their current Checked state.
      if(cNames2Checked.ContainsKey(_cOcc.Parent.Parent.FullDocumentName + _cOcc.Definition.Document.FullDocumentName + Text))
        Checked = cNames2Checked[_cOcc.Parent.Parent.FullDocumentName + _cOcc.Definition.Document.FullDocumentName + Text];
    }
    #endregion public methods
  }
}
