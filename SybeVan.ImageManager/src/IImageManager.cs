/*
 * Declares what a client can do with an image manager: read, add, edit and delete whole
 * ImageManagerPolicy objects, test the connection, get disk usage and logs for one policy, read
 * the global log and list subdirectories.
 */
using System;

namespace SybeVan.ImageManager
{
    public interface IImageManager
    {
        object InitializeLifetimeService();

        ImageManagerPolicy[] GetPolicies();
        void AddPolicy(ImageManagerPolicy policy);
        void EditPolicy(ImageManagerPolicy policy);
        void DeletePolicy(ImageManagerPolicy policy);

        bool TestConnection();

        /// <summary>
        /// Gives back four counts through out parameters for the policy whose Guid is passed in.
        /// </summary>
        void GetPolicyFileSpaceUsage(Guid policyGuid,
                                     out ulong numFilesInDir,
                                     out ulong totalSizeOfAllDirFiles,
                                     out ulong totalVolumeFreeSpace,
                                     out ulong totalVolumeSize);

        string GetPolicyLog(Guid policyGuid, DateTime oldestIncludedLogDate);
        string GetGlobalLog(DateTime oldestIncludedLogDate);

        string[] GetSubdirectories(string directory);
    }
}
