using System.Runtime.CompilerServices;

// The tests call the program's internal classes (Connector_BP, Connector_GT) as its pages do.
[assembly: InternalsVisibleTo("renrirel.Tests")]
