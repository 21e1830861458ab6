/*
 * ViewCrashTool is a tool whose base-class settings fix its license level, document type, tree
 * style, title and command location. Starting it creates its window and then fills an observable
 * list with 200 rows, each carrying ViewCrashItem's default name, description, type and sizes.
 */
using System.Collections.ObjectModel;
using DravoVia.Core;
using DravoVia.Database;

namespace DravoVia
{
    public class ViewCrashTool : ToolBase
    {
        public ObservableCollection<ViewCrashItem> BlockoutItems
        {
            get { return _blockoutItems; }
            set
            {
                _blockoutItems = value;
                // The notification matters only when the whole collection is replaced; Clear and
                // Add in UpdateTable change the existing collection, which raises its own change
                // events.
                this.FirePropertyChanged("BlockoutItems");
            }
        }

        private ObservableCollection<ViewCrashItem> _blockoutItems = new ObservableCollection<ViewCrashItem>();

        public ViewCrashTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Standard, eDocType.Libraries, eTreeStyle.LibraryBlocks, "View Crash Protection", eCommandLocation.Insert)
        {
        }

        protected override void OnStart()
        {
            // The window is created before the table is filled and is handed this tool.
            Window = new ViewCrashWindow(this);
            UpdateTable();
        }


        private void UpdateTable()
        {
            // Clearing first keeps the row count at 200 however many times the table is rebuilt.
            BlockoutItems.Clear();
            for (int i = 0; i < 200; i++) 
                BlockoutItems.Add(new ViewCrashItem());
        }
        

    }

    public class ViewCrashItem
    {
        public string Name { get; set; } = "Temp Item";
        public string Description { get; set; } = "Description";
        public string ObjectType { get; set; } = "Obstruction";
        public float Width { get; set; } = 98.6f;
        public float Length { get; set; } = 62.4f;
    }



}
