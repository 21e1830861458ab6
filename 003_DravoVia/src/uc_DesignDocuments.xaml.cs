/*
 * Shows a design documents tool in a themed window bound to that tool, and marks the tool inactive
 * when the window closes.
 */
using System;
using System.Windows;
using DravoVia.Core;

namespace DravoVia
{
    public partial class DesignDocumentsWindow : Window
    {
        DesignDocumentsTool? Tool;

        public DesignDocumentsWindow(DesignDocumentsTool tool)
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            DataContext = tool;
            Tool = tool;
        }

        void onClosed(object? sender, EventArgs e)
        {
            if (Tool != null)
            {
                Tool.IsActive = false;
            }
        }
    }

}
