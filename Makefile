XBUILD = xbuild /nologo /verbosity:minimal

.PHONY: build test run clean

build:
	$(XBUILD) ImageManagerClient.sln
	cc -shared -fPIC -O2 -Wall -o bin/libShlwapi.so stubs/Shlwapi/shlwapi.c

test: build
	cd bin && xvfb-run -a nunit-console -nologo -noshadow ImageManagerClient.Tests.dll

# Starts the service stand-in, then the console; the stand-in stops when the console closes.
run: build
	cd bin && { mono ImageManagerService.exe & service=$$!; mono ImageManagerClient.exe; kill $$service; }

clean:
	rm -rf bin */obj stubs/*/obj
