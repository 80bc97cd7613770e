/*
 * Wraps one Civil 3D alignment for a report, holding whether it is reported, a station range and
 * an elevation profile. GetReportedAlignmentEntities opens the alignment, extracts data for each
 * sub-entity within FromStation to ToStation, and caches the result keyed by starting station.
 * GetAlignmentPointHeights reads that cache, so it must run after the entity list has been built.
 * It adds a height point at the first start and at each entity end, then PI points of arcs without
 * an elevation. Report raises PropertyChanged so a bound view can follow its check state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using AutoCAD.Extensions.Civil.DatabaseServices;
using AutoCAD.Extensions.DatabaseServices;

namespace PelsaVel.Civil3D.C3DReports.Alignments
{
    public enum EntityType
    {
        Gerade,
        Kreisbogen,
        Klothoide
    }

    public class ReportAlignment: INotifyPropertyChanged
    {
        #region fields & properties

        public ObjectId<Alignment> AlignmentId { get; set; }

        /// <summary>
        /// Reporting is on by default for each new instance.
        /// </summary>
        private bool report = true;
        /// <summary>
        /// Cache that stays null until the first GetReportedAlignmentEntities call fills it.
        /// </summary>
        private SortedDictionary<Station, ReportableEntity> reportedAlignmentEntities;

        public bool Report
        {
            get => report;
            set
            {
                // Only a real change raises PropertyChanged, so assigning the same value again
                // sends no notification.
                if (report != value)
                {
                    report = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public Station FromStation { get; set; }
        public Station ToStation { get; set; }
        public ObjectId<Profile> ElevationProfileId { get; set; }

        #endregion

        /// <summary>
        /// Defaults the reported range to the whole alignment, from its starting to its ending
        /// station.
        /// </summary>
        public ReportAlignment(ObjectId<Alignment> alignmentId)
        {
            AlignmentId = alignmentId;

            var al = alignmentId.GetObject(OpenMode.ForRead);

            FromStation = al.StartingStation;
            ToStation = al.EndingStation;
        }

        public override string ToString()
        {
            var al = AlignmentId.GetObject(OpenMode.ForRead);
            return $"{al.Name} from {FromStation} to {ToStation}";
        }

        #region alignmentEntities

        public SortedDictionary<Station, ReportableEntity> GetReportedAlignmentEntities()
        {
            // Later calls return the cached dictionary even if FromStation or ToStation changed
            // after the first call.
            if (reportedAlignmentEntities != null)
                return reportedAlignmentEntities;

            var reportable = new SortedDictionary<Station, ReportableEntity>();
            var al = AlignmentId.GetObject(OpenMode.ForRead);

            al.GetSubEntities();

            foreach (AlignmentEntity entity in al.Entities)
            {
                var extracted = entity.ExtractData(FromStation, ToStation);

                foreach (var entityData in extracted)
                {
                    // Null results are skipped, and Add throws if two extracted pieces share a
                    // starting station.
                    if (entityData != null)
                        reportable.Add(entityData.StartingStation, entityData);
                }
            }

            reportedAlignmentEntities = reportable;

            return reportable;
        }

        #endregion

        #region altitudes

        public SortedDictionary<Station, AlignmentPointHeight> GetAlignmentPointHeights()
        {
            var alignmentPointHeights = new SortedDictionary<Station, AlignmentPointHeight>();

            using (var al = AlignmentId.GetObject(OpenMode.ForRead))
            using (var elevationProfile = ElevationProfileId.GetObject(OpenMode.ForRead))
            {
                // Reads the cached field directly, so GetReportedAlignmentEntities must have run
                // before this; an empty cache makes First throw.
                var firstEntity = reportedAlignmentEntities.First().Value;

                alignmentPointHeights.Add(firstEntity.StartingStation, new AlignmentPointHeight(
                    firstEntity.StartingStation,
                    "HP 1",
                    firstEntity.StartPoint,
                    elevationProfile.SaveGetElevationAt(firstEntity.StartingStation)));

                // Each entity end gets the next number, so three entities yield HP 1 at the first
                // start and HP 2 to HP 4 at their ends.
                foreach (var apHeight in reportedAlignmentEntities.Values.Select((re, i) => new AlignmentPointHeight(
                             re.EndingStation,
                             $"HP {i + 2}",
                             re.EndPoint, elevationProfile.SaveGetElevationAt(re.EndingStation))))
                {
                    alignmentPointHeights.Add(
                        apHeight.Station,
                        apHeight);
                }

                // Collects PI points of all arcs, sorted by station so the TS numbers rise along
                // the alignment.
                var pis = al.Entities.OfType<AlignmentArc>()
                    .SelectMany(a => a.PIPoints())
                    .OrderBy(pi => pi.PIStation)
                    .ToList();

                for (var i = 0; i < pis.Count; i++)
                {
                    var pi = pis[i];
                    // These points get no elevation, and a PI at a station already used by an HP
                    // point makes Add throw.
                    alignmentPointHeights.Add(
                        pi.PIStation,
                        new AlignmentPointHeight(
                            pi.PIStation,
                            $"TS {i + 1}",
                            pi.PIPoint,
                            null));
                }
            }


            return alignmentPointHeights;
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        // This method is called by the Set accessor of each property.
        // The CallerMemberName attribute that is applied to the optional propertyName
        // parameter causes the property name of the caller to be substituted as an argument.
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
