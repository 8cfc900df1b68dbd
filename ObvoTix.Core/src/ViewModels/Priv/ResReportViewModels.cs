using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.Core.ViewModels.Priv
{
    // Each section screen shows its part of the active family report.

    /// <summary>Feeding and diet plans (FeedingIngestion, FeedingCapacity, PlansDiet).</summary>
    public class ResReportAlimentacionViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }

    /// <summary>Care plans (PlansCare, RestSleep).</summary>
    public class ResReportCuidadosViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }

    /// <summary>Reason and diagnosis (ReportCauseFmt, DiagnosisFmt).</summary>
    public class ResReportDiagnosticoViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }

    /// <summary>Pharmacological plans (PlansPharma).</summary>
    public class ResReportFarmacologicoViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }

    /// <summary>Strengths and potentials (StrengthsPotentialsFmt).</summary>
    public class ResReportFortalezasViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }

    /// <summary>Goals of each professional (Goals*Fmt).</summary>
    public class ResReportObjetivosViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }

    /// <summary>Participation in centre life and therapies (PartCenterLife, EvalPart*).</summary>
    public class ResReportParticipacionViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }

    /// <summary>Risks (Risks*, RisksNone).</summary>
    public class ResReportRiesgosViewModel : BaseRESViewModel
    {
        public FamilyReport Report => AppSession.ActiveFamilyReport;
    }
}
