/*
 * Builds an HTML help page from the live ribbon of the main window, saves it with the icons it
 * uses under the user's application data folder, and shows it in a new browser window.
 * GenerateHelp walks the application menu and then every ribbon tab except "Settings", down
 * through groups and tools, turning each header into a styled div, each icon into an img and each
 * tooltip into a note. makeNode and CreateImage turn each entry into a node, and CopyImage fills
 * the Images folder so the page's relative image paths resolve. The HTML is saved to Help.html,
 * overwriting any earlier copy, before the browser window opens it.
 */
using HtmlAgilityPack;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Security.AccessControl;
using System.Windows.Automation.Peers;
using Fluent;
using Button = Fluent.Button;
using MenuItem = Fluent.MenuItem;
using ToggleButton = Fluent.ToggleButton;
using Image = System.Windows.Controls.Image;

namespace DravoVia
{
    /// <summary>
    /// Heading levels run 1 for tabs and the menu section, 2 for groups, 3 for tools and menu
    /// entries and 5 for tooltips, and each level's indent index sets how far right it is pushed.
    /// </summary>
    public static class HelpBuilder
    {
        /// <summary>
        /// Prepended to every anchor's inline style ahead of the padding rule, so a value here
        /// styles every heading link at once.
        /// </summary>
        private static string linkStyle = "";
        /// <summary>
        /// Left padding in pixels, picked by indent index: index 2 gives 80px. Indexes above 4 run
        /// past the array.
        /// </summary>
        private static int[] indentations = new int[] { 0, 40, 80, 120, 160 };

        /// <summary>
        /// create help files in application data folder from ribbon items and open it in browser
        /// </summary>
        public static void GenerateHelp()
        {
            HtmlDocument doc = new HtmlDocument();

            HtmlNode htmlTag = doc.CreateElement("html");
            doc.DocumentNode.AppendChild(htmlTag);

            HtmlNode headTag = doc.CreateElement("head");
            htmlTag.AppendChild(headTag);

            HtmlNode styleTag = doc.CreateElement("style");
            // Only classes level-1 to level-4 get rules here.
            styleTag.InnerHtml = ".level-1 { font-size: 2em; font-family: 'Tahoma', sans-serif; font-weight:bold; } .level-2 { font-size: 1.5em; font-family: 'Arial', sans-serif; font-weight:bold; } .level-3 { font-size: 1em; font-family: 'Times New Roman', sans-serif; font-style:italic; } .level-4 { font-size: 0.8em; color: DimGray; font-family: 'Verdana', sans-serif; }";
            headTag.AppendChild(styleTag);

            HtmlNode bodyTag = doc.CreateElement("body");
            htmlTag.AppendChild(bodyTag);

            //create directories
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help"))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help");

            // The Images folder holds every icon the page links to with "Images/name", so it must
            // exist before CopyImage writes into it.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images"))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images");

            //get main window
            Ribbon ribbon = ((System.Windows.Controls.DockPanel)System.Windows.Application.Current.MainWindow.Content).Children[0] as Ribbon;

            //create h1 nodes for main tabs
            HtmlNode ribbonTag = doc.CreateElement("ribboncontent");
            // This element is added to the body first and gathers the checkbox that makeNode adds
            // for each top-level section, so the checkboxes come before all the headings.
            bodyTag.AppendChild(ribbonTag);

            //add header application menu
            HtmlNode applicationMenuNode = makeNode("Menus", 1, 0, doc, ribbonTag);
            // Passing ribbonTag as parent adds a "Menus" checkbox to that list, while the returned
            // heading goes into the body after it.
            bodyTag.AppendChild(applicationMenuNode);
            // Collects the headings, images and tooltips of the application menu entries.
            HtmlNode headerMenuTag = doc.CreateElement("ribboncontent");
            bodyTag.AppendChild(headerMenuTag);

            //add tools to application menu
            foreach (object item in (ribbon.Menu as ApplicationMenu).Items)
            {
                // Items that are not MenuItem are skipped.
                if (item is MenuItem)
                {
                    MenuItem menuItem = item as MenuItem;

                    string iconText = menuItem.Icon.ToString().Substring(menuItem.Icon.ToString().LastIndexOf("/") + 1);
                    // File.Copy throws when the target already exists, so each icon is copied only
                    // if it is not already in the help folder.
                    if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images/" + iconText))
                    {
                        CopyImage(iconText);
                    }

                    //first level
                    HtmlNode headerAppMenuNode = makeNode(menuItem.Header.ToString(), 3, 1, doc);
                    headerMenuTag.AppendChild(headerAppMenuNode);
                    headerMenuTag.AppendChild(CreateImage(@"Images/" + iconText, 2, doc));

                    if (menuItem.ToolTip != null)
                        headerMenuTag.AppendChild(makeNode(menuItem.ToolTip.ToString(), 5, 2, doc));

                    //other levels
                    foreach (object obj in menuItem.Items)
                    {
                        // Each child of an application menu entry is read as a MenuItem; its
                        // Header and Icon are then used directly.
                        MenuItem subMenuItem = obj as MenuItem;

                        headerMenuTag.AppendChild(makeNode(subMenuItem.Header.ToString(), 3, 2, doc));

                        string subIconText = subMenuItem.Icon.ToString().Substring(subMenuItem.Icon.ToString().LastIndexOf("/") + 1);
                        if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images/" + subIconText))
                        {
                            CopyImage(subIconText);
                        }

                        headerMenuTag.AppendChild(CreateImage(@"Images/" + subIconText, 3, doc));

                        if (subMenuItem.ToolTip != null)
                            headerMenuTag.AppendChild(makeNode(subMenuItem.ToolTip.ToString(), 5, 3, doc));
                    }
                }
            }


            // Each tab gives a level-1 heading with its own checkbox, then a content element
            // holding the tab's groups.
            foreach (RibbonTabItem item in ribbon.Tabs)
            {
                // The "Settings" tab is matched by its header text and left out of the help.
                if (item.Header.ToString() == "Settings")
                    continue;

                HtmlNode tabTag = makeNode(item.Header.ToString(), 1, 0, doc, ribbonTag);
                bodyTag.AppendChild(tabTag);

                HtmlNode tabContentTag = doc.CreateElement("ribboncontent");
                bodyTag.AppendChild(tabContentTag);

                //add groups
                foreach (RibbonGroupBox rgbTag in item.Groups)
                {
                    // Groups are level-2 headings indented 40px, and their tools go into a
                    // separate groupcontent element after them.
                    HtmlNode groupTag = makeNode(rgbTag.Header.ToString(), 2, 1, doc);
                    tabContentTag.AppendChild(groupTag);

                    HtmlNode groupContentTag = doc.CreateElement("groupcontent");
                    tabContentTag.AppendChild(groupContentTag);

                    //add tools
                    foreach (object toolItem in rgbTag.Items)
                    {
                        if (toolItem is Button)
                        {
                            Button button = toolItem as Button;

                            string iconText = "";
                            // The small Icon wins over LargeIcon. If the button has neither, the
                            // name stays empty and the img points at the bare "Images/" path.
                            if (button.Icon != null)
                                iconText = button.Icon.ToString().Substring(button.Icon.ToString().LastIndexOf("/") + 1);
                            else if (button.LargeIcon != null)
                                iconText = button.LargeIcon.ToString().Substring(button.LargeIcon.ToString().LastIndexOf("/") + 1);

                            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images/" + iconText))
                            {
                                CopyImage(iconText);
                            }

                            HtmlNode buttonTag = makeNode(button.Header.ToString(), 3, 2, doc);
                            groupContentTag.AppendChild(buttonTag);
                            groupContentTag.AppendChild(CreateImage(@"Images/" + iconText, 3, doc));

                            if (button.ToolTip != null)
                                groupContentTag.AppendChild(makeNode(button.ToolTip.ToString(), 5, 3, doc));
                        }
                        else if (toolItem is ToggleButton)
                        {
                            ToggleButton toggleButton = toolItem as ToggleButton;

                            string iconText = "";
                            if (toggleButton.Icon != null)
                                iconText = toggleButton.Icon.ToString().Substring(toggleButton.Icon.ToString().LastIndexOf("/") + 1);
                            else if (toggleButton.LargeIcon != null)
                                iconText = toggleButton.LargeIcon.ToString().Substring(toggleButton.LargeIcon.ToString().LastIndexOf("/") + 1);

                            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images/" + iconText))
                            {
                                CopyImage(iconText);
                            }

                            HtmlNode buttonTag = makeNode(toggleButton.Header.ToString(), 3, 2, doc);
                            groupContentTag.AppendChild(buttonTag);
                            groupContentTag.AppendChild(CreateImage(@"Images/" + iconText, 3, doc));

                            if (toggleButton.ToolTip != null)
                                groupContentTag.AppendChild(makeNode(toggleButton.ToolTip.ToString(), 5, 3, doc));
                        }
                        else if (toolItem is DropDownButton)
                        {
                            DropDownButton button = toolItem as DropDownButton;

                            // Unlike Button and ToggleButton, a DropDownButton's Icon is read with
                            // no null check.
                            string iconText = button.Icon.ToString().Substring(button.Icon.ToString().LastIndexOf("/") + 1);
                            if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images/" + iconText))
                            {
                                CopyImage(iconText);
                            }

                            HtmlNode buttonTag = makeNode(button.Header.ToString(), 3, 2, doc);
                            groupContentTag.AppendChild(buttonTag);
                            groupContentTag.AppendChild(CreateImage(@"Images/" + iconText, 3, doc));

                            if (button.ToolTip != null)
                                groupContentTag.AppendChild(makeNode(button.ToolTip.ToString(), 5, 3, doc));

                            foreach (object subMenuItem in button.Items)
                            {
                                if (subMenuItem is MenuItem)
                                {
                                    MenuItem menuItem = subMenuItem as MenuItem;
                                    groupContentTag.AppendChild(makeNode(menuItem.Header.ToString(), 3, 3, doc));

                                    string subIconText = "";
                                    if (menuItem.Icon != null)
                                    {
                                        // A menu item icon may be an Image control, whose ToString
                                        // does not give the file path, so the path is taken from
                                        // its Source.
                                        Image image = menuItem.Icon as Image;
                                        if (image != null)
                                            subIconText = image.Source.ToString().Substring(image.Source.ToString().LastIndexOf("/") + 1);
                                        else
                                            subIconText = menuItem.Icon.ToString().Substring(menuItem.Icon.ToString().LastIndexOf("/") + 1);
                                    }

                                    // With no icon the name is empty, so the path checked is the
                                    // Images folder itself, File.Exists returns false for it, and
                                    // CopyImage finds no source file and copies nothing.
                                    if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images/" + subIconText))
                                    {
                                        CopyImage(subIconText);
                                    }

                                    // No img is written for a drop-down entry that has no icon.
                                    if (menuItem.Icon != null)
                                        groupContentTag.AppendChild(CreateImage(@"Images/" + subIconText, 4, doc));

                                    if (menuItem.ToolTip != null)
                                        groupContentTag.AppendChild(makeNode(menuItem.ToolTip.ToString(), 5, 4, doc));
                                }
                            }
                        }
                    }
                }
            }


            //write to application data folder
            using (FileStream fs = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Help.html", FileMode.Create))
                doc.Save(fs);

            //open in web browser
            System.Windows.Window browserWindow = new System.Windows.Window();
            // The window is shown without an owner and without blocking, so each call opens
            // another window.
            browserWindow.Width = 1024;
            browserWindow.Height = 768;
            browserWindow.Title = "Browse Help.";
            WebBrowser w = new WebBrowser();
            // The absolute file path is turned into a file URI that the WebBrowser control loads.
            w.Source = new Uri(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Help.html");
            browserWindow.Content = w;
            browserWindow.Show();
        }

        /// <summary>
        /// Returns a text node holding raw markup, so the header text goes into the page unescaped,
        /// both as the link's name and as its visible text. When a parent is given, a checkbox with
        /// the same name and value is added to it as well.
        /// </summary>
        private static HtmlNode makeNode(string text, int level, int indent, HtmlDocument doc, HtmlNode parentNode = null)
        {
            if (parentNode != null)
            {
                parentNode.AppendChild(doc.CreateTextNode("<input name='" + text + "' value='" + text + "' type='checkbox'>"));
            }
            // For "Edit" at level 2 with indent 1 this gives a div of class level-2 holding an
            // anchor named 'Edit' with padding-left of 40px, followed by the comment "<!-- level-2
            // -->".
            return doc.CreateTextNode("<div class='level-" + level + "'><a name = '" + text + "' style='" + linkStyle + "padding-left:" + indentations[indent] + "px;'>" + text + "</a></div><!-- level-" + level + " -->");
        }

        private static HtmlNode CreateImage(string path, int indent, HtmlDocument doc)
        {
            // Images start 80px wide with left padding taken from the indentations table.
            HtmlNode imageTag = doc.CreateElement("img");
            imageTag.Attributes.Add("src", path);
            imageTag.Attributes.Add("width", "80");
            imageTag.Attributes.Add("style", "padding-left:" + indentations[indent] + "px;");
            // Both mouse handlers set the width to 160.
            imageTag.Attributes.Add("OnMouseOver", "this.width=160");
            imageTag.Attributes.Add("OnMouseOut", "this.width=160");
            return imageTag;
        }

        private static void CopyImage(string name)
        {
            // Icons are looked up two folders above the running program's base directory, under
            // Images/Icons.
            string sourceFile = AppDomain.CurrentDomain.BaseDirectory + @"../../Images/Icons/" + name;

            if (File.Exists(sourceFile))
            {
                // A missing source icon is skipped without an error, so the page can still link to
                // an image that was never copied.
                File.Copy(sourceFile, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/XaRa/Help/Images/" + name);
            }
        }
    }
}
