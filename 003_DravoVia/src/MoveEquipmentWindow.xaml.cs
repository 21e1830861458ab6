/*
 * Hosts a MoveObjControl for moving an equipment entity and lets the user edit two support records
 * stored as strings in the entity's CustomData. Marker values in CustomData choose which panels
 * are shown: the object-move panel, the rack panel, the rocker tools or the support editor. The
 * window keeps the edited entity, the hosted control and a support mode as shared state. When the
 * active document raises a matching property change, that state is replaced for the newly selected
 * entity. Edits are written back into CustomData, and a ShippingTool taken from the view model's
 * Tools dictionary then rebuilds the geometry. Closing re-enables manipulation on a tool and
 * detaches both event handlers.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public partial class MoveEquipmentWindow : Window
    {
        /// <summary>
        /// Supplies ActiveDoc and the Tools dictionary; each key used to look up a tool must map to
        /// a ShippingTool, or the as-cast yields null and the call on it throws.
        /// </summary>
        private MainWindowViewModel vm;
        /// <summary>
        /// Replaced on selection change; every handler below reads or writes this entity's
        /// CustomData.
        /// </summary>
        private XcEntity entity;
        /// <summary>
        /// Never updated in place; it is removed and rebuilt whenever the edited entity or its
        /// geometry must be shown afresh.
        /// </summary>
        private MoveObjControl moveObjControl;
        private bool useFeet;
        /// <summary>
        /// Set by the two Edit handlers and compared in ValueChanged and typeBox_TextChanged to
        /// choose which set of CustomData keys gets written.
        /// </summary>
        private string supportMode = "<58780>";

        public MoveEquipmentWindow(XcEntity ent, XcGeometryGroup group, MainWindowViewModel mainVM, bool useFeet)
        {
            this.InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            this.vm = mainVM;
            this.entity = ent;
            this.useFeet = useFeet;
            // The two value checks are separate ifs on the same key, so a value matching neither
            // leaves the default object layout.
            if (ent.CustomData.ContainsKey("<60098>"))
            {
                if (ent.CustomData["<60098>"] == "<60561>")
                {
                    this.moveObjContainer.Visibility = Visibility.Collapsed;
                    this.moveRackContainer.Visibility = Visibility.Visible;
                    this.Width = 300;
                    this.Height = 200;
                }
                if (ent.CustomData["<60098>"] == "<60908>")
                {
                    this.RockerTools.Visibility = Visibility.Visible;
                }
            }
            // Created even when its container is collapsed, so the object panel has content if the
            // layout later switches back.
            this.moveObjControl = new MoveObjControl(ent, group, mainVM, useFeet);
            this.moveObjContainer.Children.Add(this.moveObjControl);
            this.Closing += this.Window_Closing;
            // The document now holds a reference to this window until Window_Closing unsubscribes.
            this.vm.ActiveDoc.PropertyChanged += this.ActiveDoc_PropertyChanged;
        }

        private void ActiveDoc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Selections without a Parent are ignored, leaving the current entity and layout as
            // they were.
            if (e.PropertyName == "<59096>" && this.vm.ActiveDoc.SelectedEntity != null && this.vm.ActiveDoc.SelectedEntity.ImgSource == "<61504>")
            {
                if (this.vm.ActiveDoc.SelectedEntity.Parent == null)
                {
                    return;
                }
                // Resets to the default 360x430 object layout first, so a rack or rocker layout
                // from the previous entity does not carry over before the checks below apply.
                this.Width = 360;
                this.Height = 430;
                this.moveObjContainer.Visibility = Visibility.Visible;
                this.moveRackContainer.Visibility = Visibility.Collapsed;
                this.RockerTools.Visibility = Visibility.Collapsed;
                (this.vm.Tools["<61071>"] as ShippingTool).ShowAll(this.vm.ActiveDoc.SelectedEntity.Parent);
                this.entity = this.vm.ActiveDoc.SelectedEntity;
                if (this.entity.CustomData.ContainsKey("<57682>"))
                {
                    if (this.entity.CustomData["<57682>"] == "<60197>")
                    {
                        this.moveObjContainer.Visibility = Visibility.Collapsed;
                        this.moveRackContainer.Visibility = Visibility.Visible;
                        this.Width = 300;
                        this.Height = 200;
                    }
                    if (this.entity.CustomData["<57682>"] == "<57489>")
                    {
                        this.RockerTools.Visibility = Visibility.Visible;
                    }
                }
                // The geometry is passed through an as-cast, so geometry that is not an
                // XcGeometryGroup reaches the new control as null.
                this.moveObjContainer.Children.Remove(this.moveObjControl);
                this.moveObjControl = new MoveObjControl(this.entity, this.entity.Geometry as XcGeometryGroup, this.vm, this.useFeet);
                this.moveObjContainer.Children.Add(this.moveObjControl);
            }
        }

        /// <summary>
        /// Acts only for an entity whose parent has the matching ImgSource; a matching flag on the
        /// parent passes true to TransformEquipment, otherwise false.
        /// </summary>
        private void TransformForwardButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.entity.Parent != null && this.entity.Parent.ImgSource == "<57602>")
            {
                ShippingTool tool = this.vm.Tools["<61978>"] as ShippingTool;
                if (this.entity.Parent.CustomData.ContainsKey("<62170>") && this.entity.Parent.CustomData["<62170>"] == "<59829>")
                {
                    tool.TransformEquipment(this.entity, true);
                    return;
                }
                tool.TransformEquipment(this.entity, false);
            }
        }

        /// <summary>
        /// Mirrors the forward handler with the booleans swapped: a matching parent flag passes
        /// false, otherwise true.
        /// </summary>
        private void TransformBackwardButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.entity.Parent != null && this.entity.Parent.ImgSource == "<58537>")
            {
                ShippingTool tool = this.vm.Tools["<59001>"] as ShippingTool;
                if (this.entity.Parent.CustomData.ContainsKey("<60268>") && this.entity.Parent.CustomData["<60268>"] == "<62633>")
                {
                    tool.TransformEquipment(this.entity, false);
                    return;
                }
                tool.TransformEquipment(this.entity, true);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            (this.vm.Tools["<63187>"] as ShippingTool).ManipulationAvailable = true;
            // Detaching both handlers stops the document from calling back into a closed window.
            this.Closing -= this.Window_Closing;
            this.vm.ActiveDoc.PropertyChanged -= this.ActiveDoc_PropertyChanged;
        }

        private void EditFirstSupport_Click(object sender, RoutedEventArgs e)
        {
            // The mode is set before any check, so it changes even when a missing or unparseable
            // value makes the method return without showing the editor.
            this.supportMode = "<62605>";
            float x;
            // Each of the three numbers must exist and parse as a float; for example, a stored
            // "abc" fails TryParse and the method returns with the layout unchanged.
            if (!this.entity.CustomData.ContainsKey("<62604>") || !float.TryParse(this.entity.CustomData["<62604>"], out x))
            {
                return;
            }
            float y;
            if (!this.entity.CustomData.ContainsKey("<60999>") || !float.TryParse(this.entity.CustomData["<60999>"], out y))
            {
                return;
            }
            float w;
            if (!this.entity.CustomData.ContainsKey("<57619>") || !float.TryParse(this.entity.CustomData["<57619>"], out w))
            {
                return;
            }
            if (!this.entity.CustomData.ContainsKey("<61467>"))
            {
                return;
            }
            // The type entry only needs to exist; it is not validated.
            string type = this.entity.CustomData["<61467>"];

            this.Width = 400;
            this.Height = 300;
            this.moveRockerSupport.Visibility = Visibility.Visible;
            this.moveObjContainer.Visibility = Visibility.Collapsed;
            this.fillLabel.Content = "<63719>";
            this.valueBox.Value = x;
            this.valueYBox.Value = y;
            this.valueWBox.Value = w;
            // A marker substring is stripped for display; UpdateFirstSupport appends a suffix to
            // the text again when it saves.
            this.typeBox.Text = type.Replace("<62750>", "");
        }

        private void EditSecondSupport_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as EditFirstSupport, but with the second support's keys and label.
            this.supportMode = "<58776>";
            float x;
            if (!this.entity.CustomData.ContainsKey("<60412>") || !float.TryParse(this.entity.CustomData["<60412>"], out x))
            {
                return;
            }
            float y;
            if (!this.entity.CustomData.ContainsKey("<61874>") || !float.TryParse(this.entity.CustomData["<61874>"], out y))
            {
                return;
            }
            float w;
            if (!this.entity.CustomData.ContainsKey("<58626>") || !float.TryParse(this.entity.CustomData["<58626>"], out w))
            {
                return;
            }
            if (!this.entity.CustomData.ContainsKey("<60974>"))
            {
                return;
            }
            string type = this.entity.CustomData["<60974>"];

            this.Width = 400;
            this.Height = 300;
            this.moveRockerSupport.Visibility = Visibility.Visible;
            this.moveObjContainer.Visibility = Visibility.Collapsed;
            this.fillLabel.Content = "<58751>";
            this.valueBox.Value = x;
            this.valueYBox.Value = y;
            this.valueWBox.Value = w;
            this.typeBox.Text = type.Replace("<60537>", "");
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.moveRockerSupport.Visibility = Visibility.Collapsed;
            this.moveObjContainer.Visibility = Visibility.Visible;
            this.Width = 360;
            this.Height = 430;
            // Without geometry the old control stays in place; otherwise the new one is inserted
            // at index 0, ahead of any other children of the container.
            if (this.entity.Geometry != null)
            {
                this.moveObjContainer.Children.Remove(this.moveObjControl);
                this.moveObjControl = null;
                this.moveObjControl = new MoveObjControl(this.entity, this.entity.Geometry as XcGeometryGroup, this.vm, this.useFeet);
                this.moveObjContainer.Children.Insert(0, this.moveObjControl);
            }
        }

        /// <summary>
        /// Routes changes from the numeric boxes; when supportMode matches neither value, nothing
        /// is written.
        /// </summary>
        private void ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.supportMode == "<62017>")
            {
                this.UpdateFirstSupport();
                return;
            }
            if (this.supportMode == "<63613>")
            {
                this.UpdateSecondSupport();
            }
        }

        /// <summary>
        /// Same routing as ValueChanged, triggered by edits to the type text.
        /// </summary>
        private void typeBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.supportMode == "<57494>")
            {
                this.UpdateFirstSupport();
                return;
            }
            if (this.supportMode == "<60509>")
            {
                this.UpdateSecondSupport();
            }
        }

        /// <summary>
        /// Each key is removed before it is added again, so the Add calls never meet an existing
        /// key. The values are stored as the ToString of the box values; for example, 1.5 becomes
        /// "1.5". The ShippingTool then rebuilds the entity's geometry from the updated data.
        /// </summary>
        private void UpdateFirstSupport()
        {
            if (this.entity.CustomData.ContainsKey("<60402>"))
            {
                this.entity.CustomData.Remove("<60402>");
            }
            if (this.entity.CustomData.ContainsKey("<57771>"))
            {
                this.entity.CustomData.Remove("<57771>");
            }
            if (this.entity.CustomData.ContainsKey("<58779>"))
            {
                this.entity.CustomData.Remove("<58779>");
            }
            if (this.entity.CustomData.ContainsKey("<59467>"))
            {
                this.entity.CustomData.Remove("<59467>");
            }
            this.entity.CustomData.Add("<60402>", this.valueBox.Value.ToString());
            this.entity.CustomData.Add("<57771>", this.valueYBox.Value.ToString());
            this.entity.CustomData.Add("<58779>", this.valueWBox.Value.ToString());
            this.entity.CustomData.Add("<59467>", this.typeBox.Text + "<60383>");
            (this.vm.Tools["<59492>"] as ShippingTool).UpdateEquipmentGeometry(this.entity);
        }

        /// <summary>
        /// Same remove-then-add pattern as UpdateFirstSupport, applied to the second support's four
        /// keys.
        /// </summary>
        private void UpdateSecondSupport()
        {
            if (this.entity.CustomData.ContainsKey("<60565>"))
            {
                this.entity.CustomData.Remove("<60565>");
            }
            if (this.entity.CustomData.ContainsKey("<58799>"))
            {
                this.entity.CustomData.Remove("<58799>");
            }
            if (this.entity.CustomData.ContainsKey("<59530>"))
            {
                this.entity.CustomData.Remove("<59530>");
            }
            if (this.entity.CustomData.ContainsKey("<61768>"))
            {
                this.entity.CustomData.Remove("<61768>");
            }
            this.entity.CustomData.Add("<60565>", this.valueBox.Value.ToString());
            this.entity.CustomData.Add("<58799>", this.valueYBox.Value.ToString());
            this.entity.CustomData.Add("<59530>", this.valueWBox.Value.ToString());
            this.entity.CustomData.Add("<61768>", this.typeBox.Text + "<62422>");
            (this.vm.Tools["<58807>"] as ShippingTool).UpdateEquipmentGeometry(this.entity);
        }
    }
}
