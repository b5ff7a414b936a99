using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

internal sealed class ModelCatalog
{
    private static readonly SemaphoreSlim _semaphore;
    private static readonly HashSet<Type> _loadedTypes;
    private static readonly HashSet<Type> _pendingTypes;
    private static ChangeCallback _changed;
    private static readonly ProcessLauncher _launcher;
    public static readonly List<ModelSource> Sources;
    public static readonly List<ModelSource> LoadedSources;

    public sealed class ModelSource : ObservableModel
    {
        private ObservableCollection<TweakViewModel2> _dataContext;
        private List<SensorReading> _models;
        private Type _type;
        private string _jsonPath;
        private bool _modelsReady;
        private bool _dataContextReady;
        private List<string> _settings;

        public ObservableCollection<TweakViewModel2> DataContext
        {
            get => _dataContext;
            set => _dataContext = value;
        }

        public List<SensorReading> Models
        {
            get => _models;
            set => _models = value;
        }

        public Type Type
        {
            get => _type;
            set => _type = value;
        }

        public string JsonPath
        {
            get => _jsonPath;
            set => _jsonPath = value;
        }

        public bool ModelsReady
        {
            get => _modelsReady;
            set => _modelsReady = value;
        }

        public bool DataContextReady
        {
            get => _dataContextReady;
            set => _dataContextReady = value;
        }

        public List<string> Settings
        {
            get => _settings;
            set => _settings = value;
        }
    }

    public delegate void ChangeCallback();
}
