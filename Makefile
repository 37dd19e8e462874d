STUBS := $(CURDIR)/stubs

test: stubs/libole32.so
	LD_LIBRARY_PATH=$(STUBS) dotnet test tests

example: stubs/libole32.so
	dotnet build example
	LD_LIBRARY_PATH=$(STUBS) mono example/bin/Debug/net48/Example.exe engine.cfg

stubs/libole32.so: stubs/ole32.c
	gcc -shared -fPIC -o $@ $<

.PHONY: test example
