/*
 * Stand-in for the USB-to-I2C adapter library (dll\ftci2c.dll) with a CDCE9xx clock chip on the
 * bus of each adapter. It is no driver and talks to no hardware: it exports only the functions that
 * src/MemoryComunications.cs imports, and keeps each chip's registers and EEPROM image in memory.
 *
 * Settings, read when the library loads:
 *   CDCE_I2C_STUB         chip types, one per adapter, comma separated: CDCE913, CDCE925, CDCE937,
 *                         CDCE949 (e.g. "CDCE913,CDCE937"). Unset: one adapter with a CDCE949.
 *                         Empty or "none": no adapter.
 *   CDCE_I2C_STUB_EEPROM  optional file holding the EEPROM images (80 bytes per adapter). If it
 *                         exists the chips power up with it; each EEPROM write stores it.
 *
 * A chip answers at 0xC8 (CDCE913/925) or 0xD8 (CDCE937/949) plus register 1's address bits
 * (bits 1-0) shifted left by one; at start those bits are 1 for a CDCE913/937 and 0 for a
 * CDCE925/949, the addresses RefreshDevices names the types by. The control bytes are the slave
 * address, then 0x80 | register (byte transfer). Setting EEWRITE (register 6 bit 0) copies the
 * registers to the EEPROM image, unless the image is already locked by EELOCK (register 1 bit 5)
 * and register 1 still has EELOCK set.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define MAX_ADAPTERS 9          /* ftHandle[10] is used from index 1 on */
#define REGISTERS 80

#define STATUS_OK 0
#define STATUS_INVALID_HANDLE 1
#define STATUS_DEVICE_NOT_FOUND 2
#define STATUS_NO_ACKNOWLEDGE 39 /* no chip at the address; RefreshDevices' SPICON check counts it */

static const char *type_names[] = { "CDCE913", "CDCE925", "CDCE937", "CDCE949" };
static const int type_registers[] = { 32, 48, 64, 80 };
static const uint8_t type_address_bits[] = { 1, 0, 1, 0 };

/* The `register` initializer of src/MemoryComunications.cs. */
static const uint8_t default_registers[REGISTERS] = {
    0x81, 0x00, 0xb4, 0x01, 0x02, 0x50, 0xa0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
    0x00, 0x00, 0x00, 0x00, 0xed, 0x02, 0x01, 0x01, 0x00, 0x40, 0x02, 0x08, 0x00, 0x40, 0x02, 0x08,
    0x00, 0x00, 0x00, 0x00, 0xed, 0x02, 0x01, 0x01, 0x00, 0x40, 0x02, 0x08, 0x00, 0x40, 0x02, 0x08,
    0x00, 0x00, 0x00, 0x00, 0xed, 0x02, 0x01, 0x01, 0x00, 0x40, 0x02, 0x08, 0x00, 0x40, 0x02, 0x08,
    0x00, 0x00, 0x00, 0x00, 0xed, 0x02, 0x01, 0x01, 0x00, 0x40, 0x02, 0x08, 0x00, 0x40, 0x02, 0x08 };

struct adapter {
    int type;
    uint8_t latency;
    uint8_t reg[REGISTERS];
    uint8_t eeprom[REGISTERS];
};

static struct adapter adapters[MAX_ADAPTERS];
static uint32_t num_adapters;

__attribute__((constructor)) static void load_settings(void)
{
    const char *setting = getenv("CDCE_I2C_STUB");
    char list[256];
    if (setting == NULL)
        setting = "CDCE949";
    snprintf(list, sizeof list, "%s", setting);
    for (char *name = strtok(list, ", "); name != NULL && num_adapters < MAX_ADAPTERS; name = strtok(NULL, ", ")) {
        for (int t = 0; t < 4; t++) {
            if (strcmp(name, type_names[t]) == 0) {
                struct adapter *a = &adapters[num_adapters++];
                a->type = t;
                a->latency = 16;
                memcpy(a->eeprom, default_registers, type_registers[t]);
                a->eeprom[1] = (a->eeprom[1] & 0xFC) | type_address_bits[t];
            }
        }
    }
    const char *path = getenv("CDCE_I2C_STUB_EEPROM");
    FILE *f = path ? fopen(path, "rb") : NULL;
    for (uint32_t i = 0; f != NULL && i < num_adapters; i++)
        if (fread(adapters[i].eeprom, 1, REGISTERS, f) != REGISTERS)
            break;
    if (f != NULL)
        fclose(f);
    for (uint32_t i = 0; i < num_adapters; i++)
        memcpy(adapters[i].reg, adapters[i].eeprom, REGISTERS);
}

static struct adapter *from_handle(void *handle)
{
    uintptr_t n = (uintptr_t)handle;
    return n >= 1 && n <= num_adapters ? &adapters[n - 1] : NULL;
}

static uint8_t slave_address(const struct adapter *a)
{
    return (a->type <= 1 ? 0xC8 : 0xD8) | ((a->reg[1] & 0x03) << 1);
}

static void eeprom_write(struct adapter *a)
{
    if ((a->eeprom[1] & 0x20) && (a->reg[1] & 0x20))
        return;
    memcpy(a->eeprom, a->reg, REGISTERS);
    const char *path = getenv("CDCE_I2C_STUB_EEPROM");
    FILE *f = path ? fopen(path, "wb") : NULL;
    if (f == NULL)
        return;
    for (uint32_t i = 0; i < num_adapters; i++)
        fwrite(adapters[i].eeprom, 1, REGISTERS, f);
    fclose(f);
}

EXPORT uint32_t I2C_GetDllVersion(char *version, uint32_t size)
{
    snprintf(version, size, "1.0");
    return STATUS_OK;
}

EXPORT uint32_t I2C_GetNumDevices(uint32_t *count)
{
    *count = num_adapters;
    return STATUS_OK;
}

EXPORT uint32_t I2C_GetDeviceNameLocID(uint32_t index, char *name, uint32_t size, uint32_t *location)
{
    if (index >= num_adapters)
        return STATUS_DEVICE_NOT_FOUND;
    snprintf(name, size, "I2C stand-in %u", index + 1);
    *location = index + 1;
    return STATUS_OK;
}

EXPORT uint32_t I2C_OpenEx(const char *name, uint32_t location, void **handle)
{
    if (location < 1 || location > num_adapters)
        return STATUS_DEVICE_NOT_FOUND;
    *handle = (void *)(uintptr_t)location;
    return STATUS_OK;
}

EXPORT uint32_t I2C_Close(void *handle)
{
    return from_handle(handle) ? STATUS_OK : STATUS_INVALID_HANDLE;
}

EXPORT uint32_t I2C_InitDevice(void *handle, uint32_t divisor)
{
    return from_handle(handle) ? STATUS_OK : STATUS_INVALID_HANDLE;
}

EXPORT uint32_t I2C_GetClock(uint32_t divisor, uint32_t *hz)
{
    *hz = 6000000 / (1 + divisor);
    return STATUS_OK;
}

EXPORT uint32_t I2C_SetClock(void *handle, uint32_t divisor, uint32_t *hz)
{
    *hz = 6000000 / (1 + divisor);
    return from_handle(handle) ? STATUS_OK : STATUS_INVALID_HANDLE;
}

EXPORT uint32_t I2C_GetDeviceLatencyTimer(void *handle, uint8_t *value)
{
    struct adapter *a = from_handle(handle);
    if (a == NULL)
        return STATUS_INVALID_HANDLE;
    *value = a->latency;
    return STATUS_OK;
}

EXPORT uint32_t I2C_SetDeviceLatencyTimer(void *handle, uint8_t value)
{
    struct adapter *a = from_handle(handle);
    if (a == NULL)
        return STATUS_INVALID_HANDLE;
    a->latency = value;
    return STATUS_OK;
}

EXPORT uint32_t I2C_GetErrorCodeString(const char *language, uint32_t status, char *message, uint32_t size)
{
    const char *text = status == STATUS_INVALID_HANDLE ? "Invalid handle"
        : status == STATUS_DEVICE_NOT_FOUND ? "Device not found"
        : status == STATUS_NO_ACKNOWLEDGE ? "No acknowledge from the I2C slave address" : "Unknown status";
    snprintf(message, size, "%s", text);
    return STATUS_OK;
}

EXPORT uint32_t I2C_SetMode(void *handle, uint32_t mode)
{
    return from_handle(handle) ? STATUS_OK : STATUS_INVALID_HANDLE;
}

/* Finds the chip the control bytes address: the adapter's chip if the slave address is its own. */
static uint32_t address_chip(void *handle, const uint8_t *control, struct adapter **chip)
{
    *chip = from_handle(handle);
    if (*chip == NULL)
        return STATUS_INVALID_HANDLE;
    return control[0] == slave_address(*chip) ? STATUS_OK : STATUS_NO_ACKNOWLEDGE;
}

EXPORT uint32_t I2C_Write(void *handle, const uint8_t *control, uint32_t control_count, int control_ack,
                          uint32_t control_timeout, int stop, uint32_t write_type, const uint8_t *data,
                          uint32_t data_count, int data_ack, uint32_t data_timeout, void *page_data)
{
    struct adapter *a;
    uint32_t status = address_chip(handle, control, &a);
    if (status != STATUS_OK)
        return status;
    int first = control[1] & 0x7F;
    for (uint32_t i = 0; i < data_count; i++)
        if (first + i < (uint32_t)type_registers[a->type])
            a->reg[first + i] = data[i];
    if (first <= 6 && first + data_count > 6 && (a->reg[6] & 0x01))
        eeprom_write(a);
    return STATUS_OK;
}

EXPORT uint32_t I2C_Read(void *handle, const uint8_t *control, uint32_t control_count, int control_ack,
                         uint32_t control_timeout, uint32_t read_type, uint8_t *data, uint32_t data_count)
{
    struct adapter *a;
    uint32_t status = address_chip(handle, control, &a);
    if (status != STATUS_OK)
        return status;
    int first = control[1] & 0x7F;
    for (uint32_t i = 0; i < data_count; i++)
        data[i] = first + i < (uint32_t)type_registers[a->type] ? a->reg[first + i] : 0;
    return STATUS_OK;
}
