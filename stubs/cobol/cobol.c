/*
 * Stand-ins for the product's COBOL programs that ChamadaCobol (001) calls, built to libAPOINREP.so and
 * libAPOHORCW.so beside the assemblies, where Mono finds them for DllImport("APOINREP") / DllImport("APOHORCW").
 * They do not integrate punches or recalculate anything: each takes the call, records a line naming itself
 * and its arguments (APOINREP appends it to the log path it is given, APOHORCW writes it into its return
 * buffer), and returns.
 * The arguments follow the COBOL convention of the callers: a value ends at '|', and paths use '\'.
 */
#include <stdio.h>
#include <string.h>
#include <time.h>

static void valor(const char *arg, char *out, size_t size)
{
    size_t n = 0;
    if (arg)
        for (; arg[n] && arg[n] != '|' && n < size - 1; n++)
            out[n] = arg[n] == '\\' ? '/' : arg[n];
    while (n > 0 && out[n - 1] == ' ') n--;
    out[n] = '\0';
}

void APOINREP(const char *path, const char *log, const char *log_path)
{
    char pasta[1024], gravar[16], arquivo[1024], agora[32];
    time_t t = time(NULL);
    FILE *f;
    valor(path, pasta, sizeof pasta);
    valor(log, gravar, sizeof gravar);
    valor(log_path, arquivo, sizeof arquivo);
    strftime(agora, sizeof agora, "%Y-%m-%d %H:%M:%S", localtime(&t));
    f = fopen(arquivo, "a");
    if (!f) return;
    fprintf(f, "%s APOINREP path=%s log=%s logPath=%s\n", agora, pasta, gravar, arquivo);
    fclose(f);
}

void APOHORCW(const char *odbc, const char *usuario_senha, const char *empresa, const char *estabelecimento,
              const char *funcionario, const char *data, char *retorno)
{
    char a[256], e[32], s[32], f[32], d[32];
    valor(odbc, a, sizeof a);
    valor(empresa, e, sizeof e);
    valor(estabelecimento, s, sizeof s);
    valor(funcionario, f, sizeof f);
    valor(data, d, sizeof d);
    (void)usuario_senha;
    if (retorno)
        sprintf(retorno, "APOHORCW odbc=%.100s empresa=%s estabelecimento=%s funcionario=%s data=%s", a, e, s, f, d);
}
