/*
 * Holds one policy's settings as public fields, keyed by policyGuid and tied to watchPath. The
 * constructor fills in defaults, and the Serializable attribute lets a policy go through .NET
 * serialization.
 */
using System;

namespace SybeVan.ImageManager
{
    [Serializable]
    public class ImageManagerPolicy
    {
        public Guid policyGuid;
        public string watchPath;
        public System.TimeSpan dailyCollapseStart;
        public int keepDays;
        public int keepDaysCollapseDaily;
        public int keepDaysCollapseWeekly;
        public bool deleteFilesPolicy;
        public bool keepCollapseFiles;
        public bool collapse;
        public bool verify;
        public int verifyDaysBetween;

        public ImageManagerPolicy()
        {
            policyGuid = Guid.Empty;
            watchPath = "";
            dailyCollapseStart = new TimeSpan(0, 0, 0);
            keepDays = 7;
            keepDaysCollapseDaily = 30;
            keepDaysCollapseWeekly = 90;
            deleteFilesPolicy = true;
            keepCollapseFiles = false;
            collapse = true;
            verify = true;
            verifyDaysBetween = 7;
        }
    }
}
