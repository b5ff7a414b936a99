/*
 * Generic parameterless delegate that produces a value of type T.
 */
#nullable enable
internal delegate T ValueFactory<T>();
