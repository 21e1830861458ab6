/*
 * Keeps the erection dimension settings as one view model that is bound to the UI, edited through
 * commands and stored as an XML file. Five observable collections hold descriptions, plates,
 * products, annotations and table annotations. The constructor hooks all five so that any change
 * to a collection, and any property change on an item added to one, sets IsModified. Read clears
 * the collections, deserializes a second instance of this class from the settings file and copies
 * its contents in, sorting descriptions and annotations and relinking plate descriptions. Write
 * serializes this instance back to the same file name only when IsModified is set, and Read ends
 * by clearing that flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia.Settings
{

    public class ErectionDimensionSettings : SettingsBase
    {
        /// <summary>
        /// Name of the XML file that Read and Write join to the folder path they are given.
        /// </summary>
        private const string SETTINGS_FILENAME = "ErectionDimensionSettings.xml";

        NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Annotation names; when no settings file exists, InitializeDefaults seeds them with
        /// "#LEFT" and "#RIGHT".
        /// </summary>
        private ObservableCollection<AnnotationSetting> annotations = new ObservableCollection<AnnotationSetting>();
        /// <summary>
        /// Table annotations; Read rebuilds each one's DataView from its serialized Table.
        /// </summary>
        private ObservableCollection<TableAnnotationSetting> tableAnnotations = new ObservableCollection<TableAnnotationSetting>();

        /// <summary>
        /// The selection fields below back properties marked XmlIgnore, so the current selection is
        /// never written to the file.
        /// </summary>
        private StringWrapper selectedDescription;
        private ErectionDimensionPlate selectedPlate;
        private ErectionDimensionProduct selectedProduct;
        private AnnotationSetting selectedAnnotation;
        private TableAnnotationSetting selectedTableAnnotation;
        /// <summary>
        /// The command fields are filled in the constructor, and their properties are XmlIgnore, so
        /// they are not serialized either.
        /// </summary>
        private Command addDescriptionCommand;
        private Command deleteDescriptionCommand;
        private Command addPlateCommand;
        private Command deletePlateCommand;
        private Command addProductCommand;
        private Command deleteProductCommand;

        /// <summary>
        /// Gets or sets the selected plate.
        /// </summary>
        /// <value>
        /// The selected plate.
        /// </value>
        [XmlIgnore]
        public ErectionDimensionPlate SelectedPlate
        {
            get => selectedPlate;
            set
            {
                // Changing a selection does not set IsModified.
                selectedPlate = value;
                FirePropertyChanged(nameof(SelectedPlate));
            }
        }
        [XmlIgnore]
        public StringWrapper SelectedDescription
        {
            get => selectedDescription;
            set
            {
                selectedDescription = value;
                FirePropertyChanged(nameof(SelectedDescription));
            }
        }

        [XmlIgnore]
        public ErectionDimensionProduct SelectedProduct
        {
            get => selectedProduct;
            set
            {
                selectedProduct = value;
                FirePropertyChanged(nameof(SelectedProduct));
            }
        }
        /// <summary>
        /// Gets or sets the selected annotation.
        /// </summary>
        /// <value>
        /// The selected annotation.
        /// </value>
        [XmlIgnore]
        public AnnotationSetting SelectedAnnotation
        {
            get => selectedAnnotation;
            set
            {
                selectedAnnotation = value;
                FirePropertyChanged(nameof(SelectedAnnotation));
            }
        }

        [XmlIgnore]
        public TableAnnotationSetting SelectedTableAnnotation
        {
            get => selectedTableAnnotation;
            set
            {
                selectedTableAnnotation = value;
                // TableRowsEnabled follows the selection: it is false for null and true for any
                // table annotation.
                if (selectedTableAnnotation == null)
                {
                    TableRowsEnabled = false;
                }
                else
                {
                    TableRowsEnabled = true;
                }
                FirePropertyChanged(nameof(SelectedTableAnnotation));
            }
        }
        /// <summary>
        /// Gets the annotations.
        /// </summary>
        /// <value>
        /// The annotations.
        /// </value>
        public ObservableCollection<AnnotationSetting> Annotations { get => annotations; }
        /// <summary>
        /// These collections are get-only; XmlSerializer fills such collection properties by adding
        /// to the existing instance, so the adds pass through the CollectionChanged hooks.
        /// </summary>
        public ObservableCollection<TableAnnotationSetting> TableAnnotations { get => tableAnnotations; }
        /// <summary>
        /// Gets the dimension types.
        /// </summary>
        /// <value>
        /// The dimension types.
        /// </value>
        [XmlIgnore]
        public eErectionDimensionDimType[] DimensionTypes { get => (eErectionDimensionDimType[])
                     Enum.GetValues(typeof(eErectionDimensionDimType));
        }

        /// <summary>
        /// The plates
        /// </summary>
        private readonly ObservableCollection<ErectionDimensionPlate> plates = new ObservableCollection<ErectionDimensionPlate>();
        /// <summary>
        /// The descriptions
        /// </summary>
        private readonly ObservableCollection<StringWrapper> descriptions = new ObservableCollection<StringWrapper>();
        /// <summary>
        /// The products
        /// </summary>
        private readonly ObservableCollection<ErectionDimensionProduct> products = new ObservableCollection<ErectionDimensionProduct>();

        /// <summary>
        /// Gets the plates.
        /// </summary>
        /// <value>
        /// The plates.
        /// </value>
        public ObservableCollection<ErectionDimensionPlate> Plates => plates;
        /// <summary>
        /// Gets the descriptions.
        /// </summary>
        /// <value>
        /// The descriptions.
        /// </value>
        public ObservableCollection<StringWrapper> Descriptions => descriptions;
        /// <summary>
        /// Gets the products.
        /// </summary>
        /// <value>
        /// The products.
        /// </value>
        public ObservableCollection<ErectionDimensionProduct> Products => products;

        /// <summary>
        /// Gets or sets the top of nomenclature.
        /// </summary>
        /// <value>
        /// The top of nomenclature.
        /// </value>
        public string TopOfNomenclature
        {
            get => topOfNomenclature;
            set
            {
                topOfNomenclature = value;
                // Unlike the selection setters, changing a nomenclature string marks the settings
                // as modified, so Read has to clear IsModified after assigning it.
                IsModified = true;
                FirePropertyChanged(nameof(TopOfNomenclature));
            }
        }

        /// <summary>
        /// Gets or sets the bottom of nomenclature.
        /// </summary>
        /// <value>
        /// The bottom of nomenclature.
        /// </value>
        public string BottomOfNomenclature
        {
            get => bottomOfNomenclature;
            set
            {
                bottomOfNomenclature = value;
                IsModified = true;
                FirePropertyChanged(nameof(BottomOfNomenclature));
            }
        }
        /// <summary>
        /// This flag is derived from SelectedTableAnnotation rather than stored, and XmlIgnore
        /// keeps it out of the file.
        /// </summary>
        [XmlIgnore]
        public bool TableRowsEnabled
        {
            get => tableRowsEnabled;
            set
            {
                tableRowsEnabled = value;
                FirePropertyChanged(nameof(TableRowsEnabled));
            }
        }
        /// <summary>
        /// Gets the plate types.
        /// </summary>
        /// <value>
        /// The plate types.
        /// </value>
        [XmlIgnore]
        public string[] PlateTypes => new[] { "Chassis", "Floor", "HS_Wall" };

        /// <summary>
        /// Gets or sets the add description command.
        /// </summary>
        /// <value>
        /// The add description command.
        /// </value>
        [XmlIgnore]
        public Command AddDescriptionCommand { get => addDescriptionCommand; set => addDescriptionCommand = value; }
        /// <summary>
        /// Gets or sets the delete description command.
        /// </summary>
        /// <value>
        /// The delete description command.
        /// </value>
        [XmlIgnore]
        public Command DeleteDescriptionCommand { get => deleteDescriptionCommand; set => deleteDescriptionCommand = value; }
        /// <summary>
        /// Gets or sets the add plate command.
        /// </summary>
        /// <value>
        /// The add plate command.
        /// </value>
        [XmlIgnore]
        public Command AddPlateCommand { get => addPlateCommand; set => addPlateCommand = value; }
        /// <summary>
        /// Gets or sets the delete plate command.
        /// </summary>
        /// <value>
        /// The delete plate command.
        /// </value>
        [XmlIgnore]
        public Command DeletePlateCommand { get => deletePlateCommand; set => deletePlateCommand = value; }
        /// <summary>
        /// Gets or sets the add product command.
        /// </summary>
        /// <value>
        /// The add product command.
        /// </value>
        [XmlIgnore]
        public Command AddProductCommand { get => addProductCommand; set => addProductCommand = value; }
        /// <summary>
        /// Gets or sets the delete product command.
        /// </summary>
        /// <value>
        /// The delete product command.
        /// </value>
        [XmlIgnore]
        public Command DeleteProductCommand { get => deleteProductCommand; set => deleteProductCommand = value; }

        /// <summary>
        /// Default nomenclature strings. Field initializers bypass the setters, so they do not set
        /// IsModified. When the file has no such element, the deserialized instance keeps the same
        /// default, and Read copies that default back.
        /// </summary>
        private string topOfNomenclature = "Dimension.Topside";
        private string bottomOfNomenclature = "TablePlateAnnotationViewModel.BottomSille";
        /// <summary>
        /// Backing field for TableRowsEnabled; it stays false until a table annotation is selected.
        /// </summary>
        private bool tableRowsEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErectionDimensionSettings"/> class.
        /// </summary>
        public ErectionDimensionSettings()
        {
            // Each command wraps one of the private add or delete methods below, together with a
            // key string.
            AddDescriptionCommand = Command.CreateNew(AddDescription, "Settings.Misc.ErectionDimensionViewModel.AddDescription");
            DeleteDescriptionCommand = Command.CreateNew(DeleteDescription, "Settings.Misc.ErectionDimensionViewModel.DeleteType");
            AddPlateCommand = Command.CreateNew(AddPlate, "Settings.Misc.ErectionDimensionViewModel.AddPlate");
            DeletePlateCommand = Command.CreateNew(DeletePlate, "Settings.Misc.ErectionDimensionViewModel.DeletePlate");
            AddProductCommand = Command.CreateNew(AddProduct, "Settings.Misc.ErectionDimensionViewModel.AddProduct");
            DeleteProductCommand = Command.CreateNew(DeleteProduct, "Settings.Misc.ErectionDimensionViewModel.DeleteProduct");

            // One handler serves all five collections and tells items apart by their runtime type.
            // The collections are still empty here, so every later item passes through the
            // handler.
            Plates.CollectionChanged += OnPlatesCollectionChanged;
            Descriptions.CollectionChanged += OnPlatesCollectionChanged;
            Products.CollectionChanged += OnPlatesCollectionChanged;
            Annotations.CollectionChanged += OnPlatesCollectionChanged;
            TableAnnotations.CollectionChanged += OnPlatesCollectionChanged;

        }

        /// <summary>
        /// Seeds the two default annotations. Read calls this only when the settings file is
        /// missing and then clears IsModified, because these adds set it.
        /// </summary>
        protected override void InitializeDefaults()
        {
            AnnotationSetting left = new AnnotationSetting();
            left.Name = "#LEFT";
            AnnotationSetting right = new AnnotationSetting();
            right.Name = "#RIGHT";
            Annotations.Add(left);
            Annotations.Add(right);
        }

        /// <summary>
        /// Deletes the plate.
        /// </summary>
        private void DeletePlate()
        {
            // ObservableCollection.Remove returns false and changes nothing when the selection is
            // null or not in the list; the selection is cleared either way.
            Plates.Remove(SelectedPlate);
            SelectedPlate = null;
        }

        /// <summary>
        /// Adds the plate.
        /// </summary>
        private void AddPlate()
        {
            ErectionDimensionPlate newPlate = new ErectionDimensionPlate
            {
                PlateCode = "NewPlate"
            };
            // Adding the plate runs OnPlatesCollectionChanged, which hooks the plate's
            // PropertyChanged and sets IsModified.
            Plates.Add(newPlate);
            SelectedPlate = newPlate;
        }

        /// <summary>
        /// Called when [plates collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void OnPlatesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add hooks the items' PropertyChanged. Remove, Replace, Move and Reset (raised
            // by Clear) skip the loop but still reach the IsModified assignment below.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // Items of any type other than these five are not hooked.
                    if (item is ErectionDimensionPlate)
                    {
                        (item as ErectionDimensionPlate).PropertyChanged += OnSettingPropertyChanged;
                    }
                    else if (item is StringWrapper)
                    {
                        (item as StringWrapper).PropertyChanged += OnSettingPropertyChanged;
                    }
                    else if (item is ErectionDimensionProduct)
                    {
                        (item as ErectionDimensionProduct).PropertyChanged += OnSettingPropertyChanged;
                    }
                    else if (item is AnnotationSetting)
                    {
                        (item as AnnotationSetting).PropertyChanged += OnSettingPropertyChanged;
                    }
                    else if (item is TableAnnotationSetting)
                    {
                        (item as TableAnnotationSetting).PropertyChanged += OnSettingPropertyChanged;
                    }
                }
            }
            // Any collection change, including the Clear calls at the start of Read, marks the
            // settings as modified.
            IsModified = true;
        }

        /// <summary>
        /// A property change of any name on a hooked item marks the settings as modified.
        /// </summary>
        private void OnSettingPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// Deletes the description.
        /// </summary>
        private void DeleteDescription()
        {
            // This is the same null-tolerant removal as in DeletePlate.
            Descriptions.Remove(SelectedDescription);
            SelectedDescription = null;
        }

        /// <summary>
        /// Adds the description.
        /// </summary>
        private void AddDescription()
        {
            // New descriptions are named "NewDescription". Unlike AddPlate and AddProduct, this
            // leaves the current selection unchanged.
            StringWrapper newDescription = new StringWrapper();
            newDescription.Name = "NewDescription";
            Descriptions.Add(newDescription);
        }

        /// <summary>
        /// Adds the product.
        /// </summary>
        private void AddProduct()
        {
            ErectionDimensionProduct newProduct = new ErectionDimensionProduct
            {
                Name = "NewProduct"
            };
            Products.Add(newProduct);
            // The new product becomes the selection, in the same way as AddPlate.
            SelectedProduct = newProduct;
        }

        /// <summary>
        /// Deletes the product.
        /// </summary>
        private void DeleteProduct()
        {
            // Because of the Contains guard, a null or stale selection makes this method do
            // nothing.
            if (Products.Contains(SelectedProduct))
            {
                Products.Remove(SelectedProduct);
                selectedProduct = null;
            }
        }

        /// <summary>
        /// Reads the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        public bool Read(string path)
        {
            // Clearing first makes Read a full replacement rather than a merge. Each Clear sets
            // IsModified through the collection handler, and the final assignment in Read undoes
            // that.
            Descriptions.Clear();
            Plates.Clear();
            Products.Clear();
            Annotations.Clear();
            TableAnnotations.Clear();
            // The file sits directly in the given folder: for example, path "settings" gives
            // "settings/ErectionDimensionSettings.xml" where the separator is '/'.
            string normalFilePath = path + Path.DirectorySeparatorChar + SETTINGS_FILENAME;
            // A missing file is not an error: the defaults are loaded, the result counts as
            // unmodified and Read returns true.
            if (!File.Exists(normalFilePath))
            {
                InitializeDefaults();
                IsModified = false;
                return true;
            }
            // Deserializes a separate instance of this class. Its constructor runs, so its own
            // collections are hooked, and its contents are then copied into this instance below.
            XmlSerializer ser = new XmlSerializer(typeof(ErectionDimensionSettings));
            FileStream fs = null;
            try
            {
                // FileShare.ReadWrite lets the file be opened even while another handle has it
                // open for writing. A failure to open is logged and reported as false.
                fs = new FileStream(normalFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (System.Exception ex)
            {
                this.logger.Error(ex);
                return false;
            }
            // The stream is closed right after deserialization; the copying below works only on
            // the deserialized instance e.
            var e = (ErectionDimensionSettings)ser.Deserialize(fs);
            fs.Close();
            fs.Dispose();

            // Descriptions and annotations are sorted by Name with AlphanumComparator before they
            // are added; plates, products and table annotations keep their order from the file.
            var descriptions = e.Descriptions.ToList();
            descriptions.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));

            var annots = e.Annotations.ToList();
            annots.Sort((a, b) => new AlphanumComparator().Compare(a.Name, b.Name));

            foreach (var description in descriptions)
            {
                Descriptions.Add(description);
            }

            foreach (var plate in e.Plates)
            {
                Plates.Add(plate);
                // A deserialized plate carries its own copy of its description. This line swaps
                // that copy for the entry in Descriptions with the same Name, so both refer to one
                // object; it sets the description to null when no entry has that name.
                // Descriptions must therefore be filled before plates.
                plate.Description = Descriptions.FirstOrDefault(a => a.Name == plate.Description?.Name);
            }

            foreach (var product in e.Products)
            {
                Products.Add(product);
            }

            foreach (var annotation in annots)
            {
                Annotations.Add(annotation);
            }
            foreach (var tableao in e.TableAnnotations)
            {
                // DataView is XmlIgnore, so it is rebuilt here from the serialized Table; the
                // DataView setter then derives Table again from the new view.
                tableao.DataView = new System.Data.DataView(GeomUtils.GetCreateDataTable(tableao.Table));
                TableAnnotations.Add(tableao);
            }
            // These setters set IsModified, which is why the reset comes after them.
            TopOfNomenclature = e.TopOfNomenclature;
            BottomOfNomenclature = e.BottomOfNomenclature;
            // Clearing the flag last makes a freshly read file count as unchanged, so a Write that
            // follows does nothing.
            IsModified = false;
            return true;
        }

        public bool Write(string path)
        {
            // Unchanged settings are not rewritten, and this counts as success.
            if (!IsModified)
            {
                return true;
            }

            // SetUserAndDate runs before serialization.
            SetUserAndDate();
            string normalFilePath = path + Path.DirectorySeparatorChar + SETTINGS_FILENAME;
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(ErectionDimensionSettings));
                // A StreamWriter opened on a path replaces any existing file. Serializer or I/O
                // failures are logged and return false.
                TextWriter tw = new StreamWriter(normalFilePath);
                // Members marked XmlIgnore are skipped, so selections, commands, DimensionTypes,
                // PlateTypes and TableRowsEnabled stay out of the file.
                ser.Serialize(tw, this);
                tw.Close();
            }
            catch (System.Exception e)
            {
                this.logger.Error(e);
                return false;
            }
            return true;
        }
    }
}
