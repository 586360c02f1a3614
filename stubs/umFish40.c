/*
 * Stand-in for the interface box, its native driver umFish40.DLL and the three Windows calls
 * (kernel32 Sleep and GetTickCount, user32 GetAsyncKeyState) that FishBase imports. It is not
 * the device: it keeps one interface's state in memory so that the library runs here under
 * Mono. The stand_* exports let tests set that state and read the output word.
 * Build: gcc -shared -fPIC -o libumFish40.so umFish40.c -lpthread
 */
#include <pthread.h>
#include <stdint.h>
#include <time.h>

#define RB_FEHLER 0xE0000001u
#define FIRMWARE 0x01020304u /* reads as 1.02.03.04 */

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int detached, isOpen, openType, openSerial;
static uint32_t handle;
static uint32_t outputs;           /* motor n: direction << (2n-2) */
static uint32_t inputs;            /* input i: bit i-1 */
static int counters[17];           /* per input, 1..16 */
static int analog[3], voltage[4];
static int irKeys[3][12];          /* [code 1..2][key 1..11] */
static int keysDown[256];
static int counting[9];            /* motor n runs in counting mode */
static uint32_t countTick[9];      /* time of the last counted step */

uint32_t GetTickCount(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return (uint32_t)(t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

void Sleep(uint32_t ms)
{
	struct timespec t = { ms / 1000, (long)(ms % 1000) * 1000000 };
	nanosleep(&t, 0);
}

uint32_t GetAsyncKeyState(uint32_t vk)
{
	return vk < 256 && keysDown[vk] ? 0x8000 : 0;
}

static void setMotor(int n, int dir)
{
	outputs = (outputs & ~(3u << (2 * n - 2))) | ((uint32_t)(dir & 3) << (2 * n - 2));
}

/* Runs the motors in counting mode up to now: one impulse every 10 ms; at 0, or at the end switch
 * while running left, the motor stops with nothing left to count. */
static void run(void)
{
	uint32_t now = GetTickCount();
	for (int n = 1; n <= 8; n++) {
		if (!counting[n])
			continue;
		int steps = (int)((now - countTick[n]) / 10);
		countTick[n] += (uint32_t)steps * 10;
		int *left = &counters[2 * n];
		*left = *left > steps ? *left - steps : 0;
		int dir = (outputs >> (2 * n - 2)) & 3;
		if (*left == 0 || (dir == 1 && (inputs >> (2 * n - 2) & 1))) {
			*left = 0;
			counting[n] = 0;
			setMotor(n, 0);
		}
	}
}

/* Every rb call: the lock taken, counting brought up to now, and rbFehler while detached or not open. */
#define ENTER(h) pthread_mutex_lock(&lock); run(); \
	if (detached || !isOpen || (h) != handle) { pthread_mutex_unlock(&lock); return RB_FEHLER; }
#define LEAVE(r) do { uint32_t r_ = (uint32_t)(r); pthread_mutex_unlock(&lock); return r_; } while (0)
#define RANGE(v, lo, hi) if ((v) < (lo) || (v) > (hi)) LEAVE(RB_FEHLER)

static uint32_t openInterface(int type, int serial)
{
	pthread_mutex_lock(&lock);
	if (detached)
		LEAVE(RB_FEHLER);
	/* A fresh open starts with its counters cleared and no motor counting. */
	for (int i = 0; i <= 16; i++)
		counters[i] = 0;
	for (int n = 0; n <= 8; n++)
		counting[n] = 0;
	isOpen = 1;
	openType = type;
	openSerial = serial;
	LEAVE(++handle);
}

uint32_t rbOpenInterfaceUSB(int ifTyp, int serialNr) { return openInterface(ifTyp, serialNr); }
uint32_t rbOpenInterfaceCOM(int ifTyp, int comNr, int analogZyklen) { return openInterface(ifTyp, 0); }

uint32_t rbCloseInterface(uint32_t h)
{
	ENTER(h);
	isOpen = 0;
	LEAVE(0);
}

uint32_t rbGetActDeviceType(uint32_t h) { ENTER(h); LEAVE(openType); }
uint32_t rbGetActDeviceSerialNr(uint32_t h) { ENTER(h); LEAVE(openSerial); }
uint32_t rbGetActDeviceFirmwareNr(uint32_t h) { ENTER(h); LEAVE(FIRMWARE); }

int rbGetInputs(uint32_t h) { ENTER(h); LEAVE(inputs); }

int rbGetInput(uint32_t h, int nr)
{
	ENTER(h);
	RANGE(nr, 1, 16);
	LEAVE(inputs >> (nr - 1) & 1);
}

int rbGetAnalog(uint32_t h, int nr)
{
	ENTER(h);
	RANGE(nr, 1, 2);
	LEAVE(analog[nr]);
}

int rbGetVoltage(uint32_t h, int nr)
{
	ENTER(h);
	RANGE(nr, 1, 3);
	LEAVE(voltage[nr]);
}

/* Code 0 matches either code. */
int rbGetIRKey(uint32_t h, int code, int key)
{
	ENTER(h);
	RANGE(code, 0, 2);
	RANGE(key, 1, 11);
	LEAVE(code ? irKeys[code][key] : (irKeys[1][key] | irKeys[2][key]));
}

int rbGetMotors(uint32_t h) { ENTER(h); LEAVE(outputs); }

uint32_t rbSetMotors(uint32_t h, int word)
{
	ENTER(h);
	outputs = (uint32_t)word;
	for (int n = 1; n <= 8; n++)
		counting[n] = 0;
	LEAVE(0);
}

uint32_t rbRobMotor(uint32_t h, int n, int dir, int speed, int count)
{
	ENTER(h);
	RANGE(n, 1, 8);
	setMotor(n, dir);
	counting[n] = count > 0;
	countTick[n] = GetTickCount();
	if (count > 0)
		counters[2 * n] = count;
	run();
	LEAVE(0);
}

uint32_t rbSetMotorEx(uint32_t h, int n, int dir, int speed) { return rbRobMotor(h, n, dir, speed, 0); }
uint32_t rbSetMotor(uint32_t h, int n, int dir) { return rbRobMotor(h, n, dir, 15, 0); }

uint32_t rbSetLampEx(uint32_t h, int nr, int onOff, int power)
{
	ENTER(h);
	RANGE(nr, 1, 16);
	outputs = onOff ? outputs | 1u << (nr - 1) : outputs & ~(1u << (nr - 1));
	LEAVE(0);
}

/* Nonzero while motor n runs in counting mode. */
int rbGetModeStatus(uint32_t h, int n)
{
	ENTER(h);
	RANGE(n, 1, 8);
	LEAVE(counting[n]);
}

int rbGetCounter(uint32_t h, int nr)
{
	ENTER(h);
	RANGE(nr, 1, 16);
	LEAVE(counters[nr]);
}

uint32_t rbSetCounter(uint32_t h, int nr, int count)
{
	ENTER(h);
	RANGE(nr, 1, 16);
	counters[nr] = count;
	LEAVE(0);
}

/* For tests: set the stand-in's state, read the output word. */

void stand_SetInput(int nr, int on)
{
	pthread_mutex_lock(&lock);
	uint32_t bit = 1u << (nr - 1);
	if (!(inputs & bit) != !on)
		counters[nr]++;
	inputs = on ? inputs | bit : inputs & ~bit;
	pthread_mutex_unlock(&lock);
}

void stand_SetAnalog(int nr, int value) { analog[nr] = value; }
void stand_SetVoltage(int nr, int value) { voltage[nr] = value; }
void stand_SetIRKey(int code, int key, int pressed) { irKeys[code][key] = pressed; }
void stand_SetKey(int vk, int down) { keysDown[vk] = down; }
void stand_SetAttached(int attached) { detached = !attached; }

int stand_GetOutputs(void)
{
	pthread_mutex_lock(&lock);
	run();
	int r = (int)outputs;
	pthread_mutex_unlock(&lock);
	return r;
}
