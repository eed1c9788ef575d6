/* Stand-in for MAPI32.DLL's MAPISendMail (MapiMailMessage) under Mono on Linux: it takes the
   message as a mail program would and puts it in an outbox folder instead of a mail server.
   The outbox is $MAPI_OUTBOX, else $TMPDIR/mapi-outbox (/tmp/mapi-outbox). Each message gets a
   folder of its own holding message.txt (subject, body, the attachments' names) and a copy of
   each attachment. Returns 0 when sent, MAPI_E_ATTACHMENT_NOT_FOUND when an attachment cannot be
   read, MAPI_E_FAILURE when the outbox cannot be written. Strings arrive as ANSI (char*). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_E_ATTACHMENT_NOT_FOUND 11

/* The layouts of MapiMailMessage's MapiFileDescriptor and MAPIHelperInterop.MapiMessage. */
typedef struct {
    int reserved;
    int flags;
    int position;
    char *path;
    char *name;
    void *type;
} MapiFileDesc;

typedef struct {
    int reserved;
    char *subject;
    char *noteText;
    char *messageType;
    char *dateReceived;
    char *conversationID;
    int flags;
    void *originator;
    int recipCount;
    void *recips;
    int fileCount;
    MapiFileDesc *files;
} MapiMessage;

static int copy_file(const char *from, const char *to)
{
    FILE *in = fopen(from, "rb");
    if (!in) return 0;
    FILE *out = fopen(to, "wb");
    if (!out) { fclose(in); return 0; }
    char buffer[65536];
    size_t n;
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0) fwrite(buffer, 1, n, out);
    fclose(in);
    return fclose(out) == 0;
}

static const char *base_name(const char *path)
{
    const char *slash = strrchr(path, '/');
    const char *back = strrchr(path, '\\');
    if (back > slash) slash = back;
    return slash ? slash + 1 : path;
}

unsigned int MAPISendMail(void *session, void *hwnd, MapiMessage *msg, unsigned int flags, unsigned int reserved)
{
    static int sent = 0;
    char outbox[4096], folder[4200], path[8400];
    const char *setting = getenv("MAPI_OUTBOX");
    const char *tmp = getenv("TMPDIR");
    int i;
    (void)session; (void)hwnd; (void)flags; (void)reserved;

    for (i = 0; i < msg->fileCount; i++)
        if (access(msg->files[i].path, R_OK) != 0) return MAPI_E_ATTACHMENT_NOT_FOUND;

    if (setting && *setting) snprintf(outbox, sizeof outbox, "%s", setting);
    else snprintf(outbox, sizeof outbox, "%s/mapi-outbox", tmp && *tmp ? tmp : "/tmp");
    mkdir(outbox, 0777);
    snprintf(folder, sizeof folder, "%s/%ld-%d-%d", outbox, (long)time(NULL), (int)getpid(), ++sent);
    if (mkdir(folder, 0777) != 0) return MAPI_E_FAILURE;

    snprintf(path, sizeof path, "%s/message.txt", folder);
    FILE *text = fopen(path, "w");
    if (!text) return MAPI_E_FAILURE;
    fprintf(text, "Subject: %s\n", msg->subject ? msg->subject : "");
    fprintf(text, "Body: %s\n", msg->noteText ? msg->noteText : "");
    for (i = 0; i < msg->fileCount; i++) {
        const char *name = msg->files[i].name ? msg->files[i].name : base_name(msg->files[i].path);
        fprintf(text, "Attachment: %s\n", name);
        snprintf(path, sizeof path, "%s/%s", folder, name);
        if (!copy_file(msg->files[i].path, path)) { fclose(text); return MAPI_E_ATTACHMENT_NOT_FOUND; }
    }
    fclose(text);
    return SUCCESS_SUCCESS;
}
