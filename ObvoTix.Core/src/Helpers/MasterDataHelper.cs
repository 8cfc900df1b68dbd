using System.Threading.Tasks;
using MvvmCross;
using ObvoTix.Core.Globals;
using ObvoTix.Core.Services.MasterDataService;

namespace ObvoTix.Core.Helpers
{
    /// <summary>
    /// Fills AppSession's master lists from /Maestros once; callers read them as soon as it
    /// returns, so the load waits for the answer.
    /// </summary>
    public static class MasterDataHelper
    {
        public static void LoadMasterData()
        {
            if (AppSession.Variables != null)
                return;

            var masterData = Task.Run(() => Mvx.IoCProvider.Resolve<IMasterDataService>().RetrieveMasterData()).Result;
            if (masterData == null)
                return;

            AppSession.MasterProvinces = masterData.Provinces;
            AppSession.MasterCenterTypes = masterData.CenterTypes;
            AppSession.MasterProvincesSF = masterData.ProvincesSF;
            AppSession.MasterCountriesSF = masterData.CountriesSF;
            AppSession.MasterASRType = masterData.ASRTypeSF;
            AppSession.MasterASRReason = masterData.ASRReasonSF;
            AppSession.MasterCCNMeal = masterData.CCNMealSF;
            AppSession.Variables = masterData.Variables;
        }
    }
}
