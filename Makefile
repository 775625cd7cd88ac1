# make test: builds every project, then runs the tests in tests/.
test:
	dotnet build anpr.slnx
	dotnet test anpr.slnx --no-build
