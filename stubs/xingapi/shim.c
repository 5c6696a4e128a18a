/* Stand-in for the broker's client DLL (xingAPI.dll) and for user32.dll's PostMessage, with
 * XingStandIn.dll doing the broker's work. Built by build.sh into libxingAPI.so and libuser32.so,
 * which Mono loads for "xingAPI.dll" and "user32.dll". Every entry point forwards to a function
 * pointer that XingStandIn.Exports.Init fills on first use; the library is found beside this file
 * (dladdr) and loaded through Mono's embedding API, looked up with dlsym. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void *P;
typedef const char *S;
static P tbl[19];
static int loaded;
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;

static void load(void)
{
    pthread_mutex_lock(&mu);
    if (!loaded) {
        Dl_info info;
        char path[4096] = "./";
        if (dladdr((void *)load, &info) && info.dli_fname && strchr(info.dli_fname, '/'))
            snprintf(path, sizeof path, "%s", info.dli_fname);
        strcpy(strrchr(path, '/') + 1, "XingStandIn.dll");
        P (*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
        P (*assembly_open)(P, S) = dlsym(RTLD_DEFAULT, "mono_domain_assembly_open");
        P (*get_image)(P) = dlsym(RTLD_DEFAULT, "mono_assembly_get_image");
        P (*class_from_name)(P, S, S) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
        P (*get_method)(P, S, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
        P (*invoke)(P, P, P *, P *) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
        P as = domain_get && assembly_open ? assembly_open(domain_get(), path) : 0;
        P cls = as ? class_from_name(get_image(as), "XingStandIn", "Exports") : 0;
        P m = cls ? get_method(cls, "Init", 2) : 0;
        if (m) {
            char *dir = path;
            P t = tbl, exc = 0, args[2] = { &t, &dir };
            strrchr(path, '/')[0] = 0;
            invoke(m, 0, args, &exc);
            loaded = !exc;
        }
        if (!loaded) {
            fprintf(stderr, "xingAPI stand-in: cannot load XingStandIn.dll (or its data file) in %s\n", path);
            exit(1);
        }
    }
    pthread_mutex_unlock(&mu);
}

#define F(i, ret, ...) if (!loaded) load(); return ((ret (*)(__VA_ARGS__))tbl[i])

int ETK_Connect(P h, S ip, int port, int msg, int tmo, int maxp) { F(0, int, P, S, int, int, int, int)(h, ip, port, msg, tmo, maxp); }
int ETK_IsConnected(void) { F(1, int, void)(); }
int ETK_Disconnect(void) { F(2, int, void)(); }
int ETK_Login(P h, S id, S pw, S cert, int type, int dlg) { F(3, int, P, S, S, S, int, int)(h, id, pw, cert, type, dlg); }
int ETK_Request(P h, S tr, P data, int size, int next, S key, int tmo) { F(4, int, P, S, P, int, int, S, int)(h, tr, data, size, next, key, tmo); }
void ETK_ReleaseRequestData(int id) { F(5, void, int)(id); }
void ETK_ReleaseMessageData(P p) { F(6, void, P)(p); }
int ETK_AdviseRealData(P h, S tr, S data, int len) { F(7, int, P, S, S, int)(h, tr, data, len); }
int ETK_UnadviseRealData(P h, S tr, S data, int len) { F(8, int, P, S, S, int)(h, tr, data, len); }
int ETK_UnadviseWindow(P h) { F(9, int, P)(h); }
int ETK_GetAccountListCount(void) { F(10, int, void)(); }
int ETK_GetAccountList(int i, char *buf, int size) { F(11, int, int, char *, int)(i, buf, size); }
int ETK_GetLastError(void) { F(12, int, void)(); }
int ETK_GetErrorMessage(int code, char *buf, int size) { F(13, int, int, char *, int)(code, buf, size); }
int ETK_GetAccountName(S acc, char *buf, int size) { F(14, int, S, char *, int)(acc, buf, size); }
int ETK_GetAcctDetailName(S acc, char *buf, int size) { F(15, int, S, char *, int)(acc, buf, size); }
int ETK_GetAcctNickname(S acc, char *buf, int size) { F(16, int, S, char *, int)(acc, buf, size); }
/* The program imports the decorated name _ETK_SetMainWnd@4, which the linker would read as a
 * symbol version; build.sh links this name (same length and ELF hash) and then renames it. */
void ETK_SetMainWnd(P h) __asm__("_ETK_SetMainWndA$");
void ETK_SetMainWnd(P h) { F(17, void, P)(h); }
int PostMessage(P h, int msg, P w, P l) { F(18, int, P, int, P, P)(h, msg, w, l); }
