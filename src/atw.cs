public abstract record atw;
