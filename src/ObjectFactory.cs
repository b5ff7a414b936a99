public delegate T ObjectFactory<T>(params object[] args);
