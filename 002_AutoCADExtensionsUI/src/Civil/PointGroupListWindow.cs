using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AutoCAD.Extensions.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace AutoCAD.Extensions.Civil.UI
{
    /// <summary>
    /// Lists the point groups of the drawing by name and closes as soon as one is picked.
    /// </summary>
    public class PointGroupListWindow : Window
    {
        private readonly ListBox _pointGroups = new ListBox { DisplayMemberPath = "Key", SelectedValuePath = "Value" };

        public PointGroupListWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Content = _pointGroups;
            _pointGroups.ItemsSource = TransactionHelper.Wrap(_ => CivilApplication.ActiveDocument.PointGroups.Cast<ObjectId>()
                .Select(id => new KeyValuePair<string, ObjectId<PointGroup>>(((PointGroup)id.GetObject(OpenMode.ForRead)).Name, new ObjectId<PointGroup>(id))).ToList());
            _pointGroups.SelectionChanged += (s, e) => DialogResult = true;
        }

        public ObjectId<PointGroup> SelectedItem => _pointGroups.SelectedValue is ObjectId<PointGroup> pointGroupId ? pointGroupId : ObjectId<PointGroup>.Null;
    }
}
