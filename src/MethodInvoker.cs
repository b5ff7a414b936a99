public delegate TResult MethodInvoker<T, TResult>(T target, params object[] args);
