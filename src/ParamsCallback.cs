public delegate T ParamsCallback<T>(params object[] args);
