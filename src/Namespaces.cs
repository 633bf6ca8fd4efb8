// Namespaces that the scripts import and that hold no type of their own.
namespace Caravan.Location { }
