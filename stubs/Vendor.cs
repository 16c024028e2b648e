// Stand-ins for vendor libraries that cannot be had here: the product component description
// (Ac.Products), a WPF control library (Ac.WpfControls) and Prism's event aggregator (Prism.Events).
namespace Ac.Products
{
    public class Component
    {
        public List<ComponentParameter> Parameters { get; } = new List<ComponentParameter>();
    }

    public class ComponentParameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}

namespace Ac.WpfControls
{
    public class IntegerUpDown
    {
    }
}

namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
