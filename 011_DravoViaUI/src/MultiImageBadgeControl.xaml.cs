/*
 * Shows up to four small images in one grid as a compact badge. Setting ImageSourceCollection
 * calls Refresh through the property callback. Refresh clears the grid, resolves each string to a
 * Uri with ImgSourceConverter, and places images by their position in the collection. A null or
 * empty collection collapses the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace DravoVia.UI
{
    public partial class MultiImageBadgeControl : UserControl
    {
        /// <summary>
        /// Each change, including a new collection instance, rebuilds the grid. Changes inside the
        /// same collection object do not trigger a rebuild.
        /// </summary>
        public static readonly DependencyProperty ImageSourceCollectionProperty = DependencyProperty.Register(
        "ImageSourceCollection",
        typeof(IEnumerable<string>),
        typeof(MultiImageBadgeControl), new PropertyMetadata(null, _Refresh)
        );
     
        private static void _Refresh(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            (d as MultiImageBadgeControl).Refresh();
        }
        public IEnumerable<string> ImageSourceCollection
        {
            get
            {
                return (IEnumerable<string>)GetValue(ImageSourceCollectionProperty);
            }
            set
            {
                SetValue(ImageSourceCollectionProperty, value);
            }
        }
        public MultiImageBadgeControl()
        {
            InitializeComponent();
            
        }

        private void Refresh()
        {
            // Children and definitions are cleared first, so each refresh starts from an empty
            // grid.
            ImgGrid.Children.Clear();
            ImgGrid.RowDefinitions.Clear();
            ImgGrid.ColumnDefinitions.Clear();
            if (ImageSourceCollection == null)
            {
                ImgGrid.Visibility = Visibility.Collapsed;
                return;
            }
            else if (!ImageSourceCollection.Any())
            {
                ImgGrid.Visibility = Visibility.Collapsed;
                return;
            }
            ImgGrid.Visibility = Visibility.Visible;
            // The Uris are built in the same order as the strings, so index i here matches index i
            // of the collection.
            var imgSparatedCollection = new List<Uri>();
            ImgSourceConverter converter = new ImgSourceConverter();
            foreach(var img in ImageSourceCollection)
            {
                imgSparatedCollection.Add(converter.GetImageUri(img));
            }
            // Only indices 0 to 3 have a case. With six strings, all six are converted but only
            // the first four become images.
            for(int i = 0; i < ImageSourceCollection.Count(); i++)
            {
                switch (i)
                {
                    case 0:
                        // With one image, the grid and the image are both 16 by 16.
                        ImgGrid.Width = 16;
                        ImgGrid.Height = 16;
                        Image image0 = new Image()
                        {
                            Source = new BitmapImage(imgSparatedCollection.ElementAt(i)),
                            Width = 16,
                            Height = 16
                        };
                        Grid.SetRow(image0, 0); Grid.SetColumn(image0, 0);
                        ImgGrid.Children.Add(image0);
                        break;
                    case 1:
                        // The second image is 8 by 8 and is given row 1, column 0.
                        Image image1 = new Image()
                        {
                            Source = new BitmapImage(imgSparatedCollection.ElementAt(i)),
                            Width = 8,
                            Height = 8
                        };
                        Grid.SetRow(image1, 1); Grid.SetColumn(image1, 0);
                        ImgGrid.Children.Add(image1);
                        break;
                    case 2:
                        // A third image adds a star-sized column and is placed in row 0, column 1.
                        ImgGrid.Width = 16;
                        ColumnDefinition columnD = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                        ImgGrid.ColumnDefinitions.Add(columnD);
                        Image image2 = new Image()
                        {
                            Source = new BitmapImage(imgSparatedCollection.ElementAt(i)),
                            Width = 8,
                            Height = 8
                        };
                        Grid.SetRow(image2, 0); Grid.SetColumn(image2, 1);
                        ImgGrid.Children.Add(image2);
                        break;
                    case 3:
                        Image image3 = new Image()
                        {
                            Source = new BitmapImage(new Uri(this.ImageSourceCollection.ElementAt(i), UriKind.Relative)),
                            Width = 8,
                            Height = 8
                        };
                        Grid.SetRow(image3, 1); Grid.SetColumn(image3, 1);
                        ImgGrid.Children.Add(image3); 
                        break;
                }
            } 
        }
    }
}
