/*
 * Builds the add-in's ribbon panel from the public methods of its exported types that carry
 * exactly one ribbon button attribute. The tab and the panel are looked up by id on every access
 * and created when missing, so repeated CreateRibbon calls clear and refill the same panel.
 * Buttons are grouped into row panels, and slide-out buttons follow a panel break. Plain buttons
 * either send their AutoCAD command as text or invoke the method under a document lock, toggle
 * buttons pass their checked state to the method, and Dispose removes the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;

namespace AutoCAD.Extensions.UI.Runtime
{
    public class AddinRibbon : IDisposable
    {
        private readonly AutoCADAddin _addin;

        public AddinRibbon(AutoCADAddin addin)
        {
            _addin = addin;
        }

        /// <summary>
        /// Derived from the assembly's simple name, e.g. assembly Foo gives "id_Foo"; later lookups
        /// find the same panel through it.
        /// </summary>
        public string AddinPanelId => "id_" + _addin.AddinAssembly.GetName().Name;

        public RibbonPanelSource AddinPanelSource
        {
            get
            {
                // Finds this add-in's panel in the tab by id, or adds a new one titled by
                // GetAddinName, so the getter never returns null.
                var addinPanel = AddinTab.Panels.FirstOrDefault(p => p.Source.Id == AddinPanelId);
                if (addinPanel == null)
                {
                    addinPanel = new RibbonPanel
                    {
                        Source = new RibbonPanelSource
                        {
                            Title = _addin.AddinAssembly.GetAddinName(),
                            Id = AddinPanelId
                        }
                    };

                    AddinTab.Panels.Add(addinPanel);
                }

                return addinPanel.Source;
            }
        }

        private RibbonTab AddinTab
        {
            get
            {
                // Searches the live ribbon for the tab id from AddinTabId and adds a tab with that
                // id and title when none exists.
                var addinTab = RibbonServices.RibbonPaletteSet.RibbonControl.Tabs.FirstOrDefault(t => t.Id == AddinTabId.AddinTabId);
                if (addinTab == null)
                {
                    addinTab = new RibbonTab
                    {
                        Id = AddinTabId.AddinTabId,
                        Title = AddinTabId.AddinTabTitle
                    };

                    RibbonServices.RibbonPaletteSet.RibbonControl.Tabs.Add(addinTab);
                }

                return addinTab;
            }
        }

        /// <summary>
        /// An assembly-level AddinTabAttribute overrides the add-in's DefaultAddinTabId.
        /// </summary>
        public AddinTabAttribute AddinTabId => _addin.AddinAssembly.GetAddinTabId() ?? _addin.DefaultAddinTabId;

        public virtual void CreateRibbon()
        {
            var addinPanelSource = AddinPanelSource;
            // Clearing first makes a rebuild repeatable; AutoCADAddin calls CreateRibbon again on
            // workspace or theme changes.
            addinPanelSource.Items.Clear();
            // Collects the public methods of every exported type that have exactly one ribbon
            // button attribute; Union also drops repeated MethodInfo entries.
            var buttonsAndMethods = _addin.AddinAssembly
                .ExportedTypes
                .Aggregate(new List<MethodInfo>() as IEnumerable<MethodInfo>,
                    (methods, type)
                        => methods.Union(type.GetMethods().Where(m => m.GetCustomAttributes<AbstractRibbonButtonAttribute>().Count() == 1)))
                .ToList();

            var buttonMethods = buttonsAndMethods
                .Where(m => !m.GetCustomAttribute<AbstractRibbonButtonAttribute>().InSlideOut)
                .ToArray();

            foreach (var panel in CreatePanels(buttonMethods))
            {
                addinPanelSource.Items.Add(panel);
            }

            var slideoutButtonMethods = buttonsAndMethods
                .Where(m => m.GetCustomAttribute<AbstractRibbonButtonAttribute>().InSlideOut)
                .ToArray();

            // The panel break divides the visible part of the panel from its slide-out, and it is
            // added only when slide-out buttons exist.
            if (slideoutButtonMethods.Any())
            {
                addinPanelSource.Items.Add(new RibbonPanelBreak());

                foreach (var panel in CreatePanels(slideoutButtonMethods))
                {
                    addinPanelSource.Items.Add(panel);
                }
            }
        }

        /// <summary>
        /// A new row panel starts when a button's size differs from the previous one, when it is
        /// Large, or when three buttons are already grouped. Example with sizes Standard, Standard,
        /// Large, Standard: the first two share a group, the Large one stands alone and the last
        /// starts a third group.
        /// </summary>
        private IEnumerable<RibbonRowPanel> CreatePanels(MethodInfo[] commands)
        {
            var panels = new List<RibbonRowPanel>();
            var panelSource = new RibbonSubPanelSource();
            var previousItemSize = RibbonItemSize.Standard;
            var countButtons = 0;
            for (var i = 0; i < commands.Length; i++)
            {
                try
                {
                    // A button that throws while being built is logged and skipped, and
                    // previousItemSize and the count stay as they were.
                    var button = CreateRibbonButton(commands[i]);

                    if (i > 0)
                    {
                        if (button.Size != previousItemSize  || 
                            button.Size == RibbonItemSize.Large ||
                            countButtons == 3)
                        {
                            panels.Add(new RibbonRowPanel { Source = panelSource });
                            panelSource = new RibbonSubPanelSource();
                            countButtons = 0;
                        }
                    }

                    panelSource.Items.Add(button);
                    countButtons++;


                    // The row break after each button puts every button on its own row within the
                    // sub-panel.
                    panelSource.Items.Add(new RibbonRowBreak());
                    previousItemSize = button.Size;
                }
                catch (Exception ex)
                {
                    _addin.Logger.Error(ex, "Error creating button for {addinCommand}", commands[i]);
                }
            }

            // The last group is always added, even when empty, e.g. when no commands were passed
            // or every button failed.
            panels.Add(new RibbonRowPanel { Source = panelSource });
            return panels;
        }

        private RibbonButton CreateRibbonButton(MethodInfo addinCommand)
        {
            var ribbonAttribute = addinCommand.GetCustomAttribute<AbstractRibbonButtonAttribute>();
            RibbonButton button = ribbonAttribute.CreateToggleButton ? new RibbonToggleButton() : new RibbonButton();
            button.Text = ribbonAttribute.GetText();
            button.ShowText = ribbonAttribute.ShowText;
            button.HelpSource = ribbonAttribute.GetHelpSource();
            // The tooltip reuses the button text as its title and enables help only when a help
            // source exists.
            button.ToolTip = new RibbonToolTip
            {
                Title = ribbonAttribute.GetText(),
                Content = ribbonAttribute.GetToolTip(),
                IsHelpEnabled = button.HelpSource != null
            };
            // In the dark theme the dark image is used, and the light one when the dark getter
            // returns null; the small image below follows the same rule.
            button.LargeImage = ApplicationServices.ApplicationExtensions.IsDarkTheme switch
            {
                false => ribbonAttribute.GetLargeImage(_addin.Logger),
                true => ribbonAttribute.GetLargeImageDark(_addin.Logger) ?? ribbonAttribute.GetLargeImage(_addin.Logger),
            };
            button.Image = ApplicationServices.ApplicationExtensions.IsDarkTheme switch
            {
                false => ribbonAttribute.GetSmallImage(_addin.Logger),
                true => ribbonAttribute.GetSmallImageDark(_addin.Logger) ?? ribbonAttribute.GetSmallImage(_addin.Logger),
            };
            button.ShowImage = ribbonAttribute.ShowImage;
            button.Size = ribbonAttribute.Size;
            button.Orientation = ribbonAttribute.Orientation;

            if (ribbonAttribute.CreateToggleButton == false)
            {
		        var commandAttribute = addinCommand.GetCustomAttribute<Autodesk.AutoCAD.Runtime.CommandMethodAttribute>();
                // Methods registered as AutoCAD commands run through the command line under their
                // global name instead of being invoked directly.
                if (commandAttribute != null)
                {
                    button.CommandHandler = new RibbonCommandHandler(() =>
                    {
                        // Two escape characters cancel any running command, the global name
                        // follows, and the trailing space submits it; the flags activate the
                        // document and echo the command.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application
                            .DocumentManager
                            .CurrentDocument
                            .SendStringToExecute(
                                string.Concat((char)27, (char)27, commandAttribute.GlobalName, " "),
                                true, false, true);
                    });

                    ((RibbonToolTip)button.ToolTip).Command = commandAttribute.GlobalName;
                }
                else
                {
                    // Methods without a command attribute are invoked on the object from
                    // GetInvocationTarget. The ribbon click runs outside any command context, so
                    // the document is locked, and exceptions are written to the command line
                    // instead of escaping.
                    button.CommandHandler = new RibbonCommandHandler(() =>
                    {
                        using (Application.DocumentManager.CurrentDocument.LockDocument())
                        {
                            try
                            {
                                addinCommand.Invoke(GetInvocationTarget(addinCommand), null);
                            }
                            catch (Exception ex)
                            {
                                Application.DocumentManager.CurrentDocument.Editor.WriteMessage(ex.ToString());
                            }
                        }
                    });
                }
            }
            else
            {
                ((RibbonToggleButton)button).CheckStateChanged += (sender, e)
                    =>
                {
                    try
                    {
                        // The method gets the new checked state as its only argument.
                        addinCommand.Invoke(GetInvocationTarget(addinCommand), new object[] { button.IsChecked });
                    }
                    catch (Exception ex)
                    {
                        Application.DocumentManager.CurrentDocument.Editor.WriteMessage(ex.ToString());
                    }
                };
            }

            return button;
        }

        /// <summary>
        /// The add-in runs its own methods (and static ones); a method of another exported type
        /// runs on a new instance of that type.
        /// </summary>
        public object GetInvocationTarget(MethodInfo method)
            => method.IsStatic || method.DeclaringType.IsInstanceOfType(_addin) ? _addin : Activator.CreateInstance(method.DeclaringType);

        /// <summary>
        /// Finds the panel through AddinPanelSource, which looks it up by id, and removes it from
        /// the tab; the tab itself stays.
        /// </summary>
        public void Dispose()
        {
            var panel = AddinTab.Panels.First(p => p.Source == AddinPanelSource);
            AddinTab.Panels.Remove(panel);
        }
    }
}
