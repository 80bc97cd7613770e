/*
 * Finds the hole features of an Inventor part and gives them, and the faces of rectangular
 * patterns, circular patterns and mirror features built from them, the appearance asset named by a
 * configuration record. Read must run first: it fills the hole list that SetColorToHoles works on,
 * and until then SetColorToHoles does nothing. Each coloring step first looks for the asset among
 * the part's own appearance assets by display name, and imports it through InventorDataManager
 * only when it is missing. The face and single-hole methods write the asset they resolve back into
 * the ColorStyle they were given, so that style object carries this document's asset afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hole.Color.Inv.ViewModels;
using Inventor;
using Hole.Color.Inv.Extensions;

namespace Hole.Color.Inv.InventorDocuments
{
    internal class InventorPartDocument : InventorDocument
    {
        /// <summary>
        /// Null until Read runs; after that it is a snapshot of the hole features, so holes added
        /// to the part later are not seen until Read is called again.
        /// </summary>
        private IList<HoleFeature> _holes;


        public InventorPartDocument(Document document, InventorDocument parent) : base(document, parent)
        {
        }

        public override void Read()
        {
            StandardAddInServer._logger.Info($"reading inventors model structure for {Document.FullFileName}");
            PartComponentDefinition partComponentDefinition = ((PartDocument)Document).ComponentDefinition;
            PartFeatures partFeatures = partComponentDefinition.Features;
            // Features are filtered by their Type value before the cast to HoleFeature, so the
            // cast only meets hole features; a part with no holes yields an empty list, not null.
            _holes = partFeatures.Cast<PartFeature>()
                                 .Where(f => f.Type == ObjectTypeEnum.kHoleFeatureObject)
                                 .Cast<HoleFeature>()
                                 .ToList();
        }

        public override void SetColorToHoles(ConfigurationRecord record, string categoryName, Application inventorApplication)
        {
            // Without Read there is no hole list, so the call returns quietly instead of throwing.
            if (_holes == null) return;

            StandardAddInServer._logger.Info($"set color to holes called for all holes of {Document.FullFileName}");

            // get asset, if the document has not any asset import the asset
            Asset asset = GetDocumentAsset(record.ColorStyle);

            // A missing asset is imported into this part document, so later lookups by display
            // name find it there.
            if (asset == null)
            {
                asset = InventorDataManager.ImportAsset(record.ColorStyle.Name, categoryName, inventorApplication, (PartDocument)Document);
            }

            // Import also failed, so no hole is touched and the failure is only logged.
            if (asset == null)
            {
                StandardAddInServer._logger.Error($"set color to holes - Asset not loadable {Document.FullFileName}");
                return;
            }

            // One catch covers the whole loop: an exception on one hole stops the remaining holes
            // of this record and is only logged.
            try
            {
                // tapped hole records set the color of the matching tapped holes
                if (record is TappedHoleConfigurationRecord)
                {
                    // get all tapped holes
                    foreach (HoleFeature hole in _holes.Where(h => h.Tapped))
                    {
                        // TapInfo is cast to HoleTapInfo, so a hole whose tap data is of another
                        // kind throws into the catch below.
                        HoleTapInfo x = (HoleTapInfo)hole.TapInfo;
                        string nominalSize = x.NominalSize;
                        // Only the text before the first space is compared, e.g. "M8x1.25 extra"
                        // becomes "M8x1.25"; with no space (-1) or a leading space (0) the full
                        // string is kept.
                        int index = nominalSize.IndexOf(" ");
                        if (index > 0)
                            nominalSize = nominalSize.Substring(0, index);
                        // A hole matches when its trimmed size equals the style name or the
                        // NameDotChanged form of that name.
                        if (nominalSize == ((TappedHoleConfigurationRecord)record).TappedHoleStyle.Name || nominalSize == ((TappedHoleConfigurationRecord)record).TappedHoleStyle.NameDotChanged())
                        {
                            hole.Appearance = asset;
                            StandardAddInServer._logger.Info($"set color to tapped hole{record.ColorStyle.Name} to hole {hole.Name} of {Document.FullFileName} ready");
                            // Derived pattern and mirror faces get the same style, but their asset
                            // is resolved again through the ColorStyle, not taken from the local
                            // asset.
                            ColorizePatternFaces(hole, record.ColorStyle, categoryName, inventorApplication);
                        }
                    }
                }
                else
                {
                    // get tolerance records and set the rest of the holes color
                    foreach (HoleFeature hole in _holes.Where(h => (!h.Tapped && h.HoleDiameter.Tolerance.HoleTolerance == ((ToleranceConfigurationRecord)record).ToleranceStyle.Name)))
                    {
                        // Reached for untapped holes whose tolerance text equals the record's
                        // tolerance style name; any record that is not tapped is cast to
                        // ToleranceConfigurationRecord inside the filter, so another record type
                        // throws into the catch.
                        hole.Appearance = asset;
                        StandardAddInServer._logger.Info($"set color to hole {record.ColorStyle.Name} to hole {hole.Name} of {Document.FullFileName} ready");
                        ColorizePatternFaces(hole, record.ColorStyle, categoryName, inventorApplication);
                    }
                }
            }
            catch (Exception)
            {
                StandardAddInServer._logger.Error($"set color to holes - exception {Document.FullFileName}");
            }
        }

        /// <summary>
        /// Colorize the patterns of a hole
        /// </summary>
        public override void ColorizePatternFaces(HoleFeature holeFeature, ColorStyle colorStyle, string categoryName, Application inventorApplication)
        {
            #region find all features pattern that this feature is one of their parents and set the color for their patten elements faces too

            // find all rectangular patterns(look for all pattern features)
            RectangularPatternFeatures rectangularPatternFeatures = ((PartDocument)Document).ComponentDefinition.Features.RectangularPatternFeatures;
            // A pattern is linked to the hole by comparing names of its hole-type parent features,
            // so only the hole's name, not object identity, decides the match.
            foreach (RectangularPatternFeature rectangularPatternFeature in rectangularPatternFeatures)
            {
                // check if parent feature is the selected hole
                if (rectangularPatternFeature.ParentFeatures.Cast<PartFeature>().Where(f => f.Type == ObjectTypeEnum.kHoleFeatureObject).Any(f => f.Name == holeFeature.Name))
                {
                    // set the same color the pattern elements faces too
                    StandardAddInServer._logger.Info("pattern faces for rectangular pattern will get their color...");

                    // Every face of every pattern element is colored, including elements that
                    // belong to other parents of the same pattern.
                    foreach (FeaturePatternElement element in rectangularPatternFeature.PatternElements)
                    {
                        foreach (Face face in element.Faces)
                        {
                            // SetColorToFace looks up this document's asset for every face and
                            // imports it only for the first. Its own catch means one failing face
                            // does not stop the rest.
                            SetColorToFace(face, colorStyle, categoryName, inventorApplication);
                        }
                    }
                }
            }

            // find all circular patterns(look for all pattern features)
            CircularPatternFeatures circularPatternFeatures = ((PartDocument)Document).ComponentDefinition.Features.CircularPatternFeatures;
            // Same name-based parent test as for rectangular patterns, applied to circular
            // patterns.
            foreach (CircularPatternFeature circularPatternFeature in circularPatternFeatures)
            {
                // check if parent feature is the selected hole
                if (circularPatternFeature.ParentFeatures.Cast<PartFeature>().Where(f => f.Type == ObjectTypeEnum.kHoleFeatureObject).Any(f => f.Name == holeFeature.Name))
                {
                    // set the same color the pattern elements faces too
                    StandardAddInServer._logger.Info("pattern faces for circular pattern will get their color...");

                    foreach (FeaturePatternElement element in circularPatternFeature.PatternElements)
                    {
                        foreach (Face face in element.Faces)
                        {
                            SetColorToFace(face, colorStyle, categoryName, inventorApplication);
                        }
                    }
                }
            }

            // find all mirror features 
            MirrorFeatures mirrorFeatures = ((PartDocument)Document).ComponentDefinition.Features.MirrorFeatures;
            // Mirror features are walked through their PatternElements in the same way as the
            // patterns above.
            foreach (MirrorFeature mirrorFeature in mirrorFeatures)
            {
                // check if parent feature is the selected hole
                if (mirrorFeature.ParentFeatures.Cast<PartFeature>().Where(f => f.Type == ObjectTypeEnum.kHoleFeatureObject).Any(f => f.Name == holeFeature.Name))
                {
                    // set the same color the pattern elements faces too
                    StandardAddInServer._logger.Info("faces for mirror objects will get their color...");

                    foreach (FeaturePatternElement element in mirrorFeature.PatternElements)
                    {
                        foreach (Face face in element.Faces)
                        {
                            SetColorToFace(face, colorStyle, categoryName, inventorApplication);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Set the color to the holes faces  and the hole bodies
        /// </summary>
        public void SetColorToHole(HoleFeature hole, ColorStyle colorStyle, string categoryName, Application inventorApplication)
        {
            // Any exception is caught and logged, so a caller looping over holes keeps going.
            try
            {
                StandardAddInServer._logger.Info($"set color to hole called for hole {hole.Name} of {Document.FullFileName}");

                // get the asset of this document, if the document has not any asset import the asset
                // The style is shared by every document, so its asset is looked up again here.
                colorStyle.Asset = GetDocumentAsset(colorStyle);
                // When the lookup finds nothing, the imported asset replaces the null that the
                // lookup just stored in the style.
                if (colorStyle.Asset == null)
                {
                    colorStyle.Asset = InventorDataManager.ImportAsset(colorStyle.Name, categoryName, inventorApplication, (PartDocument)Document);
                }

                if (colorStyle.Asset == null)
                {
                    StandardAddInServer._logger.Error($"set color to hole - Asset not loadable {Document.FullFileName}");
                    return;
                }

                // Only the hole feature's Appearance is set here; pattern faces are not colored by
                // this method.
                hole.Appearance = colorStyle.Asset;
                StandardAddInServer._logger.Info($"set color {colorStyle.Name} to hole {hole.Name} of {Document.FullFileName} ready");
            }
            catch
            {
                StandardAddInServer._logger.Error($"set color to holes - exception {Document.FullFileName}");
            }
        }

        /// <summary>
        /// Resolves this document's asset for the style, then sets it on one face; called once per
        /// face from ColorizePatternFaces.
        /// </summary>
        public void SetColorToFace(Face face, ColorStyle colorStyle, string categoryName, Application inventorApplication)
        {
            try
            {
                StandardAddInServer._logger.Info($"set color to face of pattern of {Document.FullFileName}");

                // get the asset of this document, if the document has not any asset import the asset
                colorStyle.Asset = GetDocumentAsset(colorStyle);
                // After the first face has imported the asset, the lookup above finds it, so later
                // faces do not import again.
                if (colorStyle.Asset == null)
                {
                    colorStyle.Asset = InventorDataManager.ImportAsset(colorStyle.Name, categoryName, inventorApplication, (PartDocument)Document);
                }

                if (colorStyle.Asset == null)
                {
                    StandardAddInServer._logger.Error($"set color to hole - Asset not loadable {Document.FullFileName}");
                    return;
                }

                // Setting the face appearance overrides the body or feature appearance for that
                // face only.
                face.Appearance = colorStyle.Asset;
                StandardAddInServer._logger.Info($"set color {colorStyle.Name} to face of pattern of {Document.FullFileName} ready");
            }
            catch
            {
                StandardAddInServer._logger.Error($"set color to holes - exception {Document.FullFileName}");
            }
        }

        /// <summary>
        /// Returns the first part appearance asset whose DisplayName equals the style's
        /// DisplayName, or null when none matches; it never imports.
        /// </summary>
        private Asset GetDocumentAsset(ColorStyle colorStyle)
        {
            StandardAddInServer._logger.Info($"GetDocumentAsset called for: {Document.FullFileName} Colorstyle: {colorStyle.Name}");
            // A linear scan over the document's appearance assets, run again on every call,
            // including once per colored face.
            foreach (Asset asset in ((PartDocument)Document).AppearanceAssets)
            {
                if (asset.DisplayName == colorStyle.DisplayName)
                {
                    StandardAddInServer._logger.Error("DocumentAsset found");
                    return asset;
                }
            }
            StandardAddInServer._logger.Info("DocumentAsset not found");
            return null;
        }
    }
}
