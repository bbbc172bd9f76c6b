/*
 * Decides whether an update check is due and asks the registration web service whether a newer
 * version exists. The due test reads a stored frequency and the date of the last successful check.
 * A successful check writes the current time to that same setting, so the next TimeToCheck call
 * reads it. The latest reply is kept for NewVersion.
 */
using System;

namespace Ixbetor.TheraScribe
{
    public class UpdateCheck
    {
        private Registration.NewVersionInfo _newVersion;

        public Registration.NewVersionInfo NewVersion
        {
            get { return _newVersion; }
        }

        public bool TimeToCheck()
        {
            BLL.Common.CheckFrequency frequency = BLL.Common.UpdateCheckFrequency;
            if (frequency == BLL.Common.CheckFrequency.Never)
                return false;

            bool result = false;
            DateTime? lastCheck = BLL.Common.LastUpdateCheck;
            // With no recorded check, one is due for any frequency other than Never.
            if (!lastCheck.HasValue)
                result = true;
            else
            {
                // Only calendar dates are compared. With Daily and a last check at 23:00 on the
                // 3rd, a check is due from the 4th.
                if ((frequency == BLL.Common.CheckFrequency.Daily) && (lastCheck.Value.Date.AddDays(1) <= DateTime.Today))
                    result = true;
                else if ((frequency == BLL.Common.CheckFrequency.Weekly) && (lastCheck.Value.Date.AddDays(7) <= DateTime.Today))
                    result = true;
                else if ((frequency == BLL.Common.CheckFrequency.Monthly) && (lastCheck.Value.Date.AddMonths(1) <= DateTime.Today))
                    result = true;
            }

            return result;

        }

        public Registration.NewVersionInfo CheckForNewVersion(string version)
        {
            Registration.RegistrationService _serviceSTG = new Registration.RegistrationService();

            // The address is a local setting, so that a run can point it at another service.
            _serviceSTG.Url = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("General", "RegistrationServiceUrl", BLL.Common.RegistrationServiceUrl);

            try
            {
                _newVersion = _serviceSTG.CheckForNewVersion(version,
                    BLL.Common.EditionCode, BLL.Common.ActivationCode);
            }
            catch
            {
                // On any service failure, _newVersion and LastUpdateCheck are left unchanged.
                return null;
            }

            // Only a reply without an error message counts as a completed check. Otherwise
            // TimeToCheck keeps reporting a check as due.
            if (_newVersion != null && string.IsNullOrEmpty(_newVersion.ErrorMessage))
                BLL.Common.LastUpdateCheck = DateTime.Now;

            return _newVersion;
        }
    }
}
