# Builds the program, the stand-in for Windows (stubs/) and the tests; see README.md.
CONFIG := Debug
APP_DIR := src/bin/$(CONFIG)
TEST_DIR := tests/bin/$(CONFIG)
WIN32_LIBS := libkernel32.so libuser32.so libshell32.so libshlwapi.so

.PHONY: all build test run clean

all: build $(APP_DIR)/libshell32.so

# The test project references the program, which references the IWshRuntimeLibrary stand-in.
build:
	xbuild /nologo /verbosity:minimal /p:Configuration=$(CONFIG) tests/Tests.csproj

# One native library stands in for the four Windows DLLs, beside the program and the tests.
stubs/win32/win32.so: $(wildcard stubs/win32/*.c)
	gcc -shared -fPIC -O2 -Wall -o $@ $^

$(APP_DIR)/libshell32.so: stubs/win32/win32.so build
	for d in $(APP_DIR) $(TEST_DIR); do for l in $(WIN32_LIBS); do cp stubs/win32/win32.so $$d/$$l; done; done

test: all
	cd $(TEST_DIR) && MONO_IOMAP=all xvfb-run -a nunit-console Tests.dll -nologo -noshadow

run: all
	sh stubs/run.sh $(ARGS)

clean:
	rm -rf src/bin src/obj tests/bin tests/obj stubs/IWshRuntimeLibrary/bin stubs/IWshRuntimeLibrary/obj stubs/win32/win32.so
