using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle( "Image Manager Client" )]
[assembly: AssemblyDescription( "Console that manages the folder policies of an Image Manager service." )]
[assembly: AssemblyProduct( "Image Manager Client" )]
[assembly: AssemblyCopyright( "Copyright © The Image Manager Client authors" )]
[assembly: ComVisible( false )]
[assembly: AssemblyVersion( "1.0.0.0" )]
[assembly: AssemblyFileVersion( "1.0.0.0" )]
