using System.Collections.Generic;

public sealed class BatchProcessor : ProcessorBase
{
    public List<DisplaySettingInfo> DisplaySettings;

    public List<CatalogItem> Targets;

    public HashSet<CatalogItem> UniqueTargets;

    private readonly uint[] _appIds;

    public BatchProcessor()
    {
        uint[] value = new uint[] { 
        4000, 15740, 36080, 63980, 200260, 204600, 211570, 212180, 214490, 209010, 209030, 209330, 209250, 
        209420, 209210, 240760, 244610, 244600, 261030, 260720, 272110, 275560, 284160, 34200, 265360, 
        368230, 275370, 338140, 346110, 326460, 335590, 366090, 311690, 271590, 364470, 391540, 395790, 
        431460, 415920, 421060, 436230, 450530, 625640, 452520, 557000, 444200, 440900, 366930, 391630, 
        1326260, 1326130
        }; this._appIds = value;
    }
}
