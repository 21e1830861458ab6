/*
 * Groups benchmark runs under a description in an observable collection, so bound views can follow
 * runs being added or removed; the collection starts empty and its setter can replace it outright.
 */
using System.Collections.ObjectModel;

namespace DravoVia
{
    public class MetricSet
    {
        private string _description;
        private ObservableCollection<BenchmarkMetrics> _metrics = new ObservableCollection<BenchmarkMetrics>();
        public MetricSet(string description)
        {
            Description = description;
        }

        public string Description { get => _description; set => _description = value; }
        public ObservableCollection<BenchmarkMetrics> Metrics { get => _metrics; set => _metrics = value; }
    }
}
