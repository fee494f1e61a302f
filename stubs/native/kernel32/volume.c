/* Native stand-in for Windows' kernel32.dll GetVolumeInformation: only what the project calls, the
   serial number of the volume holding the root path. On Linux the volume is the file system holding
   the path (the root folder when a Windows drive such as "c:\" is given); its serial number is the
   file system id statvfs gives (f_fsid, low 32 bits). The volume's name is empty and the file system's
   name "ext". Returns nonzero on success, 0 when the file system cannot be read. */
#include <string.h>
#include <sys/statvfs.h>

static int volume_information(const char *root, char *volumeName, int volumeNameSize, int *serialNumber,
                              int *maximumComponentLength, int *fileSystemFlags, char *fileSystemName, int fileSystemNameSize)
{
    struct statvfs info;
    const char *path = (root == NULL || strchr(root, ':') != NULL || strchr(root, '\\') != NULL) ? "/" : root;
    if (statvfs(path, &info) != 0) return 0;
    if (serialNumber) *serialNumber = (int)(info.f_fsid & 0xffffffffu);
    if (maximumComponentLength) *maximumComponentLength = (int)info.f_namemax;
    if (fileSystemFlags) *fileSystemFlags = 0;
    if (volumeName && volumeNameSize > 0) volumeName[0] = 0;
    if (fileSystemName && fileSystemNameSize > 3) strcpy(fileSystemName, "ext");
    return 1;
}

int GetVolumeInformation(const char *root, char *volumeName, int volumeNameSize, int *serialNumber,
                         int *maximumComponentLength, int *fileSystemFlags, char *fileSystemName, int fileSystemNameSize)
{
    return volume_information(root, volumeName, volumeNameSize, serialNumber, maximumComponentLength, fileSystemFlags, fileSystemName, fileSystemNameSize);
}

int GetVolumeInformationA(const char *root, char *volumeName, int volumeNameSize, int *serialNumber,
                          int *maximumComponentLength, int *fileSystemFlags, char *fileSystemName, int fileSystemNameSize)
{
    return volume_information(root, volumeName, volumeNameSize, serialNumber, maximumComponentLength, fileSystemFlags, fileSystemName, fileSystemNameSize);
}
