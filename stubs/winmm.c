/*
 * Stand-in for Windows' winmm.dll wave output on systems without it (Mono looks for libwinmm.so beside
 * the .exe). Only what NAudio's WaveOutEvent calls. There is no sound device: each buffer written is taken
 * as played at once; its bytes are appended to the file named by the environment variable WAVEOUT_FILE
 * when that is set (else dropped), and the buffer is marked done.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALPARAM 11
#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_INQUEUE 0x10

typedef struct {
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    void *lpNext;
    uintptr_t reserved;
} WAVEHDR;

static uintptr_t next_handle;

unsigned int waveOutOpen(void **phwo, uintptr_t device, const void *format, uintptr_t callback,
                         uintptr_t instance, uint32_t flags)
{
    if (!phwo)
        return MMSYSERR_INVALPARAM;
    *phwo = (void *)++next_handle;
    return MMSYSERR_NOERROR;
}

unsigned int waveOutPrepareHeader(void *hwo, WAVEHDR *header, unsigned int size)
{
    header->dwFlags = (header->dwFlags | WHDR_PREPARED) & ~WHDR_DONE;
    return MMSYSERR_NOERROR;
}

unsigned int waveOutUnprepareHeader(void *hwo, WAVEHDR *header, unsigned int size)
{
    header->dwFlags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

unsigned int waveOutWrite(void *hwo, WAVEHDR *header, unsigned int size)
{
    const char *path = getenv("WAVEOUT_FILE");
    if (path) {
        FILE *f = fopen(path, "ab");
        if (f) {
            fwrite(header->lpData, 1, header->dwBufferLength, f);
            fclose(f);
        }
    }
    header->dwFlags = (header->dwFlags | WHDR_DONE) & ~WHDR_INQUEUE;
    return MMSYSERR_NOERROR;
}

unsigned int waveOutReset(void *hwo)
{
    return MMSYSERR_NOERROR;
}

unsigned int waveOutClose(void *hwo)
{
    return MMSYSERR_NOERROR;
}
