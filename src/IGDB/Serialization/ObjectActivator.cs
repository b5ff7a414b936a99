/*
 * Declares a delegate that builds an object from any number of arguments.
 */
namespace IGDB.Serialization;

public delegate object ObjectActivator(params object[] args);
