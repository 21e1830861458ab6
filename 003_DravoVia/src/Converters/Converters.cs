/*
 * Formats license and company objects for one-way WPF bindings. Any other input value becomes an
 * empty string, and converting back throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DravoVia.API;
using DravoVia.API.Common.Models;

namespace DravoVia.Converters
{
    /// <summary>
    /// Shows used seats against purchased seats, for example 3 counted activations and 5 seats
    /// gives "3/5". The count is read from the main window's view model, keyed by the license
    /// type's name.
    /// </summary>
    public class ActivationSeatStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is License license)
            {
                return $"{((MainWindowViewModel)System.Windows.Application.Current.MainWindow.DataContext).LicenseManager.GetLicenseCounts()[license.Type.ToString()]}/{license.Seats}";
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class CompanyExpirationDateStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Company company)
            {
                // The day-month-year pattern is fixed and ignores the converter's culture
                // argument.
                return "Expiration Date: " + company.MaintenanceDate.ToString("dd/MM/yyyy");
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
