# make test: builds the stand-ins in stubs/ and every project, then runs the tests in tests/
# under Xvfb, with the stand-ins on the library path.
test:
	$(MAKE) -C stubs
	dotnet build anpr.slnx
	LD_LIBRARY_PATH=$(CURDIR)/stubs xvfb-run -a dotnet test anpr.slnx --no-build --blame-hang-timeout 5min
