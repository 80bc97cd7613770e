/*
 * Base attribute for a command method that describes its ribbon button: display flags, size,
 * orientation, slide-out placement and whether a toggle button is built. Subclasses supply the
 * text, tooltip, help link and light and dark images, and instances compare by Index.
 */
using Autodesk.Windows;
using SD = System.Drawing;
using System;
using System.Windows.Media;
using NLog;

namespace AutoCAD.Extensions.UI.Runtime
{
	[AttributeUsage(AttributeTargets.Method)]
	public abstract class AbstractRibbonButtonAttribute : Attribute, IComparable<AbstractRibbonButtonAttribute>
	{
		public bool ShowText { get; set; } = true;

		public bool ShowImage { get; set; } = true;

		public bool InSlideOut { get; set; }

		public RibbonItemSize Size { get; set; } = RibbonItemSize.Large;

		public System.Windows.Controls.Orientation Orientation { get; set; } = System.Windows.Controls.Orientation.Vertical;

		/// <summary>
		/// Index is a byte, so values run from 0 to 255; equal values compare as equal.
		/// </summary>
		public byte Index { get; set; } = 0;

		public bool CreateToggleButton { get; set; } = false;

		public abstract string GetText();

		public abstract string GetToolTip();

		public abstract Uri GetHelpSource();

		public abstract ImageSource GetLargeImage(ILogger logger);

        public const string DarkSuffix = "_dark";

        /// <summary>
        /// May return null; AddinRibbon then falls back to the light image while the dark theme is
        /// active.
        /// </summary>
        public abstract ImageSource GetLargeImageDark(ILogger logger);

        public abstract ImageSource GetSmallImage(ILogger logger);

        public abstract ImageSource GetSmallImageDark(ILogger logger);

        public int CompareTo(AbstractRibbonButtonAttribute other)
		{
			return Index.CompareTo(other.Index);
		}
	}
}
