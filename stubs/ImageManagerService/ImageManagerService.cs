// Stand-in for the Image Manager service, a server this machine does not have. It serves
// IImageManagerFactory over TCP remoting at tcp://HOST:PORT/IImageManagerFactoryEndPoint, with the
// port and password of its app.config, and keeps the policies and their logs in memory while it runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using System.Threading;
using SybeVan.ImageManager;

namespace ImageManagerService {

    public class ImageManagerFactory : MarshalByRefObject, IImageManagerFactory {
        private readonly ImageManager imageManager = new ImageManager();

        public override object InitializeLifetimeService() { return null; }

        public IImageManager CreateIImageManager( string password ) {
            return ( password == ConfigurationManager.AppSettings["Image Manager Password"] ) ? imageManager : null;
        }

        public bool TestConnection() { return true; }
    }


    public class ImageManager : MarshalByRefObject, IImageManager {
        private readonly List<ImageManagerPolicy> policies = new List<ImageManagerPolicy>();
        private readonly List<Tuple<DateTime, Guid, string>> log = new List<Tuple<DateTime, Guid, string>>();

        public override object InitializeLifetimeService() { return null; }

        public bool TestConnection() { return true; }

        public ImageManagerPolicy[] GetPolicies() {
            lock ( policies ) return policies.ToArray();
        }

        public void AddPolicy( ImageManagerPolicy policy ) {
            lock ( policies ) {
                if ( policy.policyGuid == Guid.Empty ) policy.policyGuid = Guid.NewGuid();
                policies.Add( policy );
                Log( policy, "added" );
            }
        }

        public void EditPolicy( ImageManagerPolicy policy ) {
            lock ( policies ) {
                policies[IndexOf( policy.policyGuid )] = policy;
                Log( policy, "edited" );
            }
        }

        public void DeletePolicy( ImageManagerPolicy policy ) {
            lock ( policies ) {
                policies.RemoveAt( IndexOf( policy.policyGuid ) );
                Log( policy, "deleted" );
            }
        }

        public void GetPolicyFileSpaceUsage( Guid policyGuid, out ulong numFilesInDir, out ulong totalSizeOfAllDirFiles,
                                             out ulong totalVolumeFreeSpace, out ulong totalVolumeSize ) {
            string path;
            lock ( policies ) path = Path.GetFullPath( policies[IndexOf( policyGuid )].watchPath );
            numFilesInDir = totalSizeOfAllDirFiles = 0;
            foreach ( FileInfo file in new DirectoryInfo( path ).GetFiles() ) {
                numFilesInDir++;
                totalSizeOfAllDirFiles += (ulong)file.Length;
            }
            // The volume is the mounted drive with the longest root that holds the path.
            DriveInfo volume = null;
            string volumeRoot = "";
            foreach ( DriveInfo drive in DriveInfo.GetDrives() ) {
                string root = drive.RootDirectory.FullName.TrimEnd( Path.DirectorySeparatorChar ) + Path.DirectorySeparatorChar;
                if ( ( path + Path.DirectorySeparatorChar ).StartsWith( root ) && root.Length > volumeRoot.Length ) {
                    volume = drive;
                    volumeRoot = root;
                }
            }
            totalVolumeFreeSpace = (ulong)volume.AvailableFreeSpace;
            totalVolumeSize = (ulong)volume.TotalSize;
        }

        public string GetPolicyLog( Guid policyGuid, DateTime oldestIncludedLogDate ) {
            return ReadLog( policyGuid, oldestIncludedLogDate );
        }

        public string GetGlobalLog( DateTime oldestIncludedLogDate ) {
            return ReadLog( Guid.Empty, oldestIncludedLogDate );
        }

        public string[] GetSubdirectories( string directory ) {
            return Directory.GetDirectories( directory );
        }

        private int IndexOf( Guid policyGuid ) {
            int index = policies.FindIndex( p => p.policyGuid == policyGuid );
            if ( index < 0 ) throw new ArgumentException( "No policy " + policyGuid );
            return index;
        }

        private void Log( ImageManagerPolicy policy, string what ) {
            DateTime now = DateTime.Now;
            lock ( log ) log.Add( Tuple.Create( now, policy.policyGuid, String.Format( "{0:yyyy-MM-dd HH:mm:ss} Policy {1} for {2}", now, what, policy.watchPath ) ) );
        }

        // The lines of one policy (or of all, for Guid.Empty) not older than the date.
        private string ReadLog( Guid policyGuid, DateTime oldestIncludedLogDate ) {
            StringBuilder text = new StringBuilder();
            lock ( log ) {
                foreach ( Tuple<DateTime, Guid, string> line in log ) {
                    if ( line.Item1 >= oldestIncludedLogDate && ( policyGuid == Guid.Empty || line.Item2 == policyGuid ) ) {
                        text.AppendLine( line.Item3 );
                    }
                }
            }
            return text.ToString();
        }
    }


    public static class Program {
        public static void Main() {
            uint port = Convert.ToUInt32( ConfigurationManager.AppSettings["Image Manager TCP Port"] );
            IDictionary properties = new Hashtable();
            properties["port"] = port;
            TcpChannel channel = new TcpChannel( properties, null, null );
            ChannelServices.RegisterChannel( channel, Type.GetType( "Mono.Runtime" ) == null );
            RemotingServices.Marshal( new ImageManagerFactory(), "IImageManagerFactoryEndPoint", typeof( IImageManagerFactory ) );
            Console.WriteLine( "Image Manager service stand-in listening on tcp://localhost:{0}/IImageManagerFactoryEndPoint", port );
            Thread.Sleep( Timeout.Infinite );
        }
    }
}
