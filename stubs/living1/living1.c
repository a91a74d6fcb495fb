/*
 * Stand-in for the USB key driver living1.dll (LIV_open, LIV_passwd, LIV_read, LIV_close)
 * that Login calls. No key hardware can be had here: the key is a 512-byte
 * block file named by the environment variable LIV_KEY_FILE ("name|password", NUL-padded).
 * Without that variable, or when the file cannot be read, no device is found.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LIV_SUCCESS 0
#define LIV_FIND_DEVICE_FAILED 2
#define LIV_INVALID_BLOCK_NUMBER 4
#define LIV_HARDWARE_COMMUNICATE_ERROR 5
#define BLOCK_SIZE 512

static unsigned char key_block[BLOCK_SIZE];

int LIV_open(int vendor, int index, int *handle)
{
    const char *path = getenv("LIV_KEY_FILE");
    FILE *f;
    (void)vendor;
    if (path == NULL || index != 0)
        return LIV_FIND_DEVICE_FAILED;
    f = fopen(path, "rb");
    if (f == NULL)
        return LIV_FIND_DEVICE_FAILED;
    memset(key_block, 0, BLOCK_SIZE);
    fread(key_block, 1, BLOCK_SIZE, f);
    fclose(f);
    *handle = 1;
    return LIV_SUCCESS;
}

int LIV_passwd(int handle, int type, unsigned char *passwd)
{
    (void)type; (void)passwd;
    return handle == 1 ? LIV_SUCCESS : LIV_HARDWARE_COMMUNICATE_ERROR;
}

int LIV_read(int handle, int block, unsigned char *buffer)
{
    if (handle != 1)
        return LIV_HARDWARE_COMMUNICATE_ERROR;
    if (block != 0)
        return LIV_INVALID_BLOCK_NUMBER;
    memcpy(buffer, key_block, BLOCK_SIZE);
    return LIV_SUCCESS;
}

int LIV_close(int handle)
{
    return handle == 1 ? LIV_SUCCESS : LIV_HARDWARE_COMMUNICATE_ERROR;
}
