/*
 * Wraps delegates in a WPF ICommand that logs, raises a cancelable Executing event, runs the
 * action, raises Executed and records usage, and can also register itself as a keyboard shortcut.
 * Undoable document commands split a step's child entities into numbered divisions. They do this
 * by moving each entity to the end of the step and tagging its tree name. DivideEntitiesCommand
 * creates, runs and stacks MoveStepItemToBottomCommand instances so that UnExecute can reverse
 * them newest first. Value converters turn image paths, ticket GUIDs and color strings into
 * bitmaps, labels and brushes, and an enum extension reads DescriptionAttribute text.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using DravoVia.Settings;
using DravoVia.Core;
using DravoVia.API;
using System.Drawing;

namespace DravoVia
{
    /// <summary>
    /// Holds either a parameterless or a parameterized delegate, depending on which constructor was
    /// used. Availability is a single flag, not a check of the command parameter.
    /// </summary>
    public class Command : ICommand
    {
        /// <summary>
        /// Passed to UsageReportUtils.AddRecord together with the name after each execution that
        /// was not cancelled.
        /// </summary>
        public string CustomData;
        string iconSmall;

        public string IconSmall
        {
            get
            {
                return iconSmall;
            }
            private set
            {
                iconSmall = value;
            }
        }
        string iconLarge;

        public string IconLarge
        {
            get
            {
                return iconLarge;
            }
            private set
            {
                iconLarge = value;
            }
        }

        /// <summary>
        /// Prefixes the icon folder to the stored file name. If IconLarge is null, the result is
        /// just the folder path.
        /// </summary>
        public string IconLargeSource
        {
            get
            {
                return "/Resources/Icons/" + IconLarge;
            }
        }

        public string IconSmallSource
        {
            get
            {
                return "/Resources/Icons/" + IconSmall;
            }
        }

        /// <summary>
        /// Prefers the large icon name when it is non-empty and otherwise falls back to the small
        /// one.
        /// </summary>
        public string Icon
        {
            get
            {
                if (!string.IsNullOrEmpty(iconLarge))
                {
                    return iconLarge;
                }
                return IconSmall;
            }
        }

        public string IconSource
        {
            get
            {
                return "/Resources/Icons/" + Icon;
            }
        }

        string _name = "";
        public string Name { get { return _name; } }

        /// <summary>
        /// Creates a command with no icons and no shortcut registration, so the icon properties
        /// stay null.
        /// </summary>
        public static Command CreateNew(Action action,
                      string name = "")
        {
            return new Command(action, name);
        }
        /// <summary>
        /// Derives the small icon by replacing "passive" with "active", e.g. "save_passive.png"
        /// becomes "save_active.png". It then registers the command under shortcutName with its
        /// default modifiers cast to int. shortcutIconLarge must not be null, because Replace is
        /// called on it.
        /// </summary>
        public static Command CreateNew(Action action,
                      string name,
                      string shortcutIconLarge,
                      string shortcutName,
                      string shortcutDisplayName,
                      eCommandLocation commandLocation,
                      eLicenseTypes license = eLicenseTypes.Internal,
                      eKeyModifiers defaultModifier1 = eKeyModifiers.None,
                      eKeyModifiers defaultModifier2 = eKeyModifiers.None,
                      string defaultKey = ""
            )
        {
            Command cmd = new Command(action, name);
            cmd.IconSmall = shortcutIconLarge.Replace("passive", "active");
            cmd.IconLarge = shortcutIconLarge;
            KeyboardShortcutSettings.RegisterCommand(license, shortcutName, shortcutDisplayName, cmd, commandLocation, (int)defaultModifier1, (int)defaultModifier2, defaultKey);
            return cmd;
        }
        public static Command CreateNew(Action<object> parameterizedAction,
              string name)
        {
            return new Command(parameterizedAction, name);
        }
        /// <summary>
        /// This parameterized overload derives the small icon differently, by removing "_large",
        /// e.g. "open_large.png" becomes "open.png".
        /// </summary>
        public static Command CreateNew(Action<object> parameterizedAction,
              string name,
              string shortcutIconLarge,
              string shortcutName,
              string shortcutDisplayName,
              eCommandLocation commandLocation,
              eLicenseTypes license = eLicenseTypes.Internal,
              eKeyModifiers defaultModifier1 = eKeyModifiers.None,
              eKeyModifiers defaultModifier2 = eKeyModifiers.None,
              string defaultKey = "")
        {
            Command cmd = new Command(parameterizedAction, name);
            cmd.IconSmall = shortcutIconLarge.Replace("_large", "");
            cmd.IconLarge = shortcutIconLarge;
            KeyboardShortcutSettings.RegisterCommand(license, shortcutName, shortcutDisplayName, cmd, commandLocation, (int)defaultModifier1, (int)defaultModifier2, defaultKey);
            return cmd;
        }
        /// <summary>
        /// The Action&lt;object&gt; constructor assigns this logger again with the same call.
        /// </summary>
        Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Both constructors leave the command executable unless told otherwise, because the flag
        /// defaults to true.
        /// </summary>
        Command(Action a, string name, bool b = true)
        {
            this.action = a;
            this.canExecute = b;
            _name = name;
        }
        Command(Action<object> a, string name, bool b = true)
        {
            logger = LogManager.GetCurrentClassLogger();
            this.parameterizedAction = a;
            this.canExecute = b;
            _name = name;
        }

        /// <summary>
        /// Any Executing handler that sets Cancel stops the command before the action runs, so
        /// Executed is not raised and no usage record is written. If the action throws, Executed
        /// and the usage record are also skipped.
        /// </summary>
        public virtual void DoExecute(object param)
        {
            logger.Log(LogLevel.Info, _name ?? "");
            CancelCommandEventArgs args = new CancelCommandEventArgs();
            args.Parameter = param;
            args.Cancel = false;
            this.InvokeExecuting(args);
            if (args.Cancel)
                return;

            this.InvokeAction(param);
            this.InvokeExecuted(new CommandEventArgs { Parameter = param });

            UsageReportUtils.AddRecord(_name, CustomData);
        }

        protected void InvokeAction(object param)
        {
            // Copies the delegates into locals so the null check and the call see the same value.
            // Only one of the two delegates is invoked; the parameterless one wins if both are
            // set.
            var action = this.action;
            var parameterizedAction = this.parameterizedAction;
            if (action != null)
                action();
            else if (parameterizedAction != null)
                parameterizedAction(param);
        }

        protected void InvokeExecuted(CommandEventArgs args)
        {
            if (this.Executed != null)
                this.Executed(this, args);
        }

        protected void InvokeExecuting(CancelCommandEventArgs args)
        {
            if (this.Executing != null)
                this.Executing(this, args);
        }
        protected Action action;
        protected Action<object> parameterizedAction;
        private bool canExecute;

        /// <summary>
        /// Raises CanExecuteChanged only when the flag actually changes, which is what makes WPF
        /// re-query bound controls. The explicit ICommand.CanExecute below ignores its parameter.
        /// </summary>
        public bool CanExecute { get { return this.canExecute; } set { if (this.canExecute != value) { this.canExecute = value; if (this.CanExecuteChanged != null) { this.CanExecuteChanged(this, EventArgs.Empty); } } } }
        bool ICommand.CanExecute(object param) { return this.canExecute; }
        void ICommand.Execute(object param) { this.DoExecute(param); }

        public event EventHandler CanExecuteChanged;
        public event CancelCommandEventHandler Executing;
        public event CommandEventHandler Executed;
    }




    /// <summary>
    /// Undoable command that splits same-named entities in each step into divisions no larger than
    /// the given maximum.
    /// </summary>
    public class DivideEntitiesCommand : XcCommand
    {
        List<XcEntity> _steps;
        MainWindowViewModel _mainVM;
        XcDoc _doc;
        string _imgSource;
        string _direction;
        int _maxGroupSize;

        /// <summary>
        /// Every move performed by Execute is pushed here, so UnExecute can undo the moves in
        /// reverse order.
        /// </summary>
        Stack<XcCommand> _commands = new Stack<XcCommand>();

        public DivideEntitiesCommand(List<XcEntity> steps, MainWindowViewModel mainVM, string direction, int maxGroupSize, string imgSource = null)
        {
            _name = "Divide Entities Command";
            _steps = steps;
            _mainVM = mainVM;
            // The document is captured at construction, so a later change of the active document
            // does not affect this command.
            _doc = mainVM.ActiveDoc;
            _imgSource = imgSource;
            _direction = direction;
            _maxGroupSize = maxGroupSize;
        }

        public override void Execute()
        {
            if (_doc == null)
                return;

            int divisions = 0;
            foreach (XcEntity step in _steps)
            {
                List<XcEntity> entities;
                // Without an image source, every child that has geometry is considered. With one,
                // only children whose ImgSource matches it are considered.
                if (_imgSource == null)
                {
                    entities = step.Children.Where(i => i.Geometry != null).ToList();
                }
                else
                {
                    entities = step.Children.Where
                    (i => 
                    {
                        return i.ImgSource == _imgSource && i.Geometry != null;
                    }).ToList();
                }
                if (entities.Any())
                {
                    IEnumerable<XcEntity> sortedEntities;
                    // The direction picks the coordinate of the extents' center used for sorting:
                    // "Top to Bottom" uses X, "Left to Right" uses Y, "Around Z" uses Z, and any
                    // other string uses X.
                    switch (_direction)
                    {
                        case "Top to Bottom":
                            sortedEntities = entities.OrderBy(i => i.Geometry.GetExtents(true).GetCenterPoint().X);
                            break;
                        case "Left to Right":
                            sortedEntities = entities.OrderBy(i => i.Geometry.GetExtents(true).GetCenterPoint().Y);
                            break;
                        case "Around Z":
                            sortedEntities = entities.OrderBy(i => i.Geometry.GetExtents(true).GetCenterPoint().Z);
                            break;
                        default:
                            sortedEntities = entities.OrderBy(i => i.Geometry.GetExtents(true).GetCenterPoint().X);
                            break;
                    }
                    // GroupBy buffers the sorted sequence on its first iteration, so the renames
                    // made below do not change the grouping. Each group keeps the sorted order.
                    foreach (IGrouping<string, XcEntity> group in sortedEntities.GroupBy(i => i.TreeName))
                    {
                        // The first line gives the number of divisions; the second evens out their
                        // sizes. For example, 10 entities with a maximum of 4 give 3 divisions of
                        // size 4, split 4, 4 and 2. 9 entities with a maximum of 8 give 2
                        // divisions of size 5, split 5 and 4 rather than 8 and 1. A group at or
                        // under the maximum gives 1 division and is left untouched.
                        int numberOfDivisions = (int)Math.Ceiling((float)group.Count() / (float)_maxGroupSize);
                        int groupSize = (int)Math.Ceiling((float)group.Count() / (float)numberOfDivisions);
                        if (numberOfDivisions > 1)
                        {
                            int group_num = 1;

                            List<XcEntity> items = group.ToList();

                            //move all but the last group to the new group
                            while (items.Count > groupSize)
                            {

                                for (int i = 0; i < groupSize; i++)
                                {
                                    // Items are taken from the front in sorted order and each is
                                    // sent to the end of the step. As a result, the divisions end
                                    // up in order at the bottom of the step's children.
                                    MoveStepItemToBottomCommand cmd = new MoveStepItemToBottomCommand(step, items[i], group_num);
                                    cmd.Execute();
                                    _commands.Push(cmd);
                                    divisions++;
                                }
                                // Dropping the moved items lets the loop stop once the rest fits
                                // in one division.
                                items.RemoveRange(0, groupSize);
                                group_num++;
                            }

                            // do the last group
                            foreach (XcEntity ent in items)
                            {
                                MoveStepItemToBottomCommand cmd = new MoveStepItemToBottomCommand(step, ent, group_num);
                                cmd.Execute();
                                _commands.Push(cmd);
                                divisions++;
                            }
                        }

                    }
                }
            }

            // The counter counts moved entities, not groups. The step list is refreshed only when
            // something actually moved.
            if (divisions > 0)
                _doc.UpdateStepItems();
            else
                _mainVM.DisplayMessage("No entities divided! Make sure to select some in the step");
        }

        public override void UnExecute()
        {
            if (_doc == null)
                return;

            // Popping undoes the newest move first, so each restored index refers to the list as
            // it was when that move was made. The stack is emptied, so a second UnExecute only
            // refreshes the list.
            while (_commands.Count > 0)
            {
                XcCommand cmd = _commands.Pop();
                cmd.UnExecute();
            }
            _doc.UpdateStepItems();
        }

    }



    /// <summary>
    /// Moves one entity to the end of its step and, optionally, tags its tree name with a division
    /// number. Undo restores both.
    /// </summary>
    public class MoveStepItemToBottomCommand : XcCommand
    {
        XcEntity _step;
        XcEntity _entity;

        /// <summary>
        /// The original position and name are captured in the constructor, so the command must be
        /// constructed before the entity is changed. A position of -1 means the entity was not
        /// among the step's children, and UnExecute then does nothing.
        /// </summary>
        int _oldPos = -1;
        int _numberToAppend =-1;
        string _oldName;
     
        public MoveStepItemToBottomCommand(XcEntity step, XcEntity ent, int numberToAppend = -1)
        {
            _step = step;
            _entity = ent;
            _numberToAppend = numberToAppend;
            _oldName = ent.TreeName;
            _oldPos = step.Children.IndexOf(ent);
        }

        public override void Execute()
        {
            // Removing and re-adding the entity places it last. This happens only for steps,
            // although the rename below still runs either way.
            if (_step != null && _step.IsStep)
            {
                _step.Children.Remove(_entity);
                _step.Children.Add(_entity);
            }

            // A number of -1 means move only, with no rename.
            if (_numberToAppend == -1)
                return;

            string name = _entity.TreeName;
            int index = name.IndexOf("(Div");
            string num = $" (Div {_numberToAppend})";
            // If "(Div" occurs after the first character, the new tag plus a closing parenthesis
            // is inserted in front of it. Otherwise the tag is appended, e.g. "Bolt" with 2
            // becomes "Bolt (Div 2)".
            if(index > 0)
            {
                _entity.TreeName = name.Insert(index, num + ")");
            }else
            {
                _entity.TreeName = name + num;
            }
                
        }

        public override void UnExecute()
        {
            if (_oldPos < 0)
                return;
            // Assumes the entity is still in the step's children. Move shifts it from its current
            // index back to the recorded one.
            _step.Children.Move(_step.Children.IndexOf(_entity), _oldPos);
            _entity.TreeName = _oldName;
        }
    }



    /// <summary>
    /// Resolves an image path to a bitmap, preferring the main view model's cache, then the active
    /// document's embedded resources, then a file on disk.
    /// </summary>
    public class StringToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            MainWindowViewModel mainVm = MainWindowViewModel.Instance;

            // Non-string values and .svg paths give null, because neither is decoded here.
            if (value is not string imgFile)
                return null;

            string imgFileName = imgFile;
            XcDoc doc = mainVm.ActiveDoc;
            string ext = Path.GetExtension(imgFile).ToLower();
            if (ext == ".svg")
                return null;

            // See if imge has already been made for this string
            if (mainVm.CachedImages.ContainsKey(imgFileName))
                return mainVm.CachedImages[imgFileName];

            // Check if image is linked to the document's resources or if not, if it is a totally new file
            if (doc != null)
            {
                if (doc.Resources.ContainsKey(imgFileName))
                {
                    try
                    {
                        BitmapImage b = null;
                        // OnLoad makes EndInit read the whole stream, so the MemoryStream can be
                        // disposed when the using block ends. Freeze makes the bitmap immutable
                        // and usable from other threads.
                        using (var ms = new MemoryStream(doc.Resources[imgFileName]))
                        {
                            b = new BitmapImage();
                            b.BeginInit();
                            b.CacheOption = BitmapCacheOption.OnLoad;
                            b.StreamSource = ms;
                            b.EndInit();
                            b.Freeze();
                        }
                        if (b != null)
                        {
                            mainVm.CachedImages.Add(imgFileName, b);
                            return b;
                        }
                    }
                    catch { }
                }
                else if (File.Exists(imgFile))
                {
                    try
                    {
                        BitmapImage b = new BitmapImage();
                        b.BeginInit();
                        b.CacheOption = BitmapCacheOption.OnLoad;
                        // Uri(string) throws for a relative path such as "a.png". That exception
                        // is caught, and the method then returns UnsetValue.
                        b.UriSource = new Uri(imgFile);
                        b.EndInit();
                        return b;
                    }
                    catch { }
                }
            }
            else
            {
                if (File.Exists(imgFile))
                {
                    try
                    {
                        BitmapImage b = new BitmapImage();
                        b.BeginInit();
                        b.CacheOption = BitmapCacheOption.OnLoad;
                        b.UriSource = new Uri(imgFile);
                        b.EndInit();
                        return b;
                    }
                    catch { }
                }
            }
            // UnsetValue makes the binding use its FallbackValue. This differs from the null
            // returned for non-strings and .svg paths.
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }




    public class TicketNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything that is not a Ticket shows as an empty label.
            if (value is not API.Common.Models.Ticket ticket)
                return "";

            return "Ticket " + this.GenerateId(ticket.Guid);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds a seven-character label from the Guid's hash code by slicing it into 5-bit groups
        /// at bit offsets 30, 25, 20, 15, 10, 5 and 0. Each group indexes the character table. The
        /// label depends only on that hash, so different tickets can share a label.
        /// </summary>
        string GenerateId(Guid id)
        {
            string chars = "0123456789BCDFGHJKLMNPQRSTVWXYZ";
            int hash = id.GetHashCode();

            var result = new string(new char[]
            {
                 chars[hash >> 30 & 0x1f],
                 chars[hash >> 25 & 0x1f],
                 chars[hash >> 20 & 0x1f],
                 chars[hash >> 15 & 0x1f],
                 chars[hash >> 10 & 0x1f],
                 chars[hash >> 5 & 0x1f],
                 chars[hash & 0x1f],
            },
                 0,
                 7);
            return result;
        }
    }



    public static class EnumExtensionMethods
    {
        /// <summary>
        /// Looks up the enum member named by ToString and returns its DescriptionAttribute text.
        /// For combined flags or undefined values, ToString names no single member, GetMember
        /// returns nothing, and the plain ToString text is returned.
        /// </summary>
        public static string GetDescription(this Enum GenericEnum)
        {
            Type genericEnumType = GenericEnum.GetType();
            MemberInfo[] memberInfo = genericEnumType.GetMember(GenericEnum.ToString());
            if ((memberInfo != null && memberInfo.Length > 0))
            {
                var _Attribs = memberInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                if ((_Attribs != null && _Attribs.Count() > 0))
                {
                    return ((System.ComponentModel.DescriptionAttribute)_Attribs.ElementAt(0)).Description;
                }
            }
            return GenericEnum.ToString();
        }
    }


    public class XcColorStringToSolidColorBrushConverter : IValueConverter
    {
        /// <summary>
        /// The value is cast straight to string, so a non-string input throws InvalidCastException.
        /// Each color component is cast to byte before building the WPF color.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var c = new DravoVia.Geometry.XcColor((string)value);
            var col = System.Windows.Media.Color.FromArgb((byte)c.A, (byte)c.R, (byte)c.G, (byte)c.B);
            return new System.Windows.Media.SolidColorBrush(col);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Passes the brush color's components to XcColor in A, R, G, B order, matching the
            // order Convert reads them.
            var c = (System.Windows.Media.SolidColorBrush)value;
            return new DravoVia.Geometry.XcColor(c.Color.A, c.Color.R, c.Color.G, c.Color.B);
        }
    }
}
