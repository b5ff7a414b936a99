public delegate TResult ConverterDelegate<T, TResult>(T target, params object[] args);
