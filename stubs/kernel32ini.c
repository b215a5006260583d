/* Stand-in for two Windows Kernel32 calls that Form1 imports to keep camera presets in .ini
 * files, GetPrivateProfileStringW and WritePrivateProfileStringW; Mono on Linux has no Kernel32.
 * The program's App.config maps Kernel32.dll to this library (libkernel32ini.so). Strings come
 * and go as UTF-16, as CharSet.Unicode marshals them; the file is kept as UTF-8, in [Section]
 * and key=value lines, with section and key names matched without regard to case. */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef uint16_t wchar16;

typedef struct
{
	char **v;
	size_t n;
	size_t cap;
} lines_t;

/* A new UTF-8 copy of a UTF-16 string, or NULL for NULL. */
static char *to_utf8(const wchar16 *s)
{
	size_t len = 0;
	if (!s)
		return NULL;
	while (s[len])
		len++;
	char *out = malloc(len * 3 + 1);
	char *p = out;
	for (size_t i = 0; i < len; i++)
	{
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80)
			*p++ = (char)c;
		else if (c < 0x800)
		{
			*p++ = (char)(0xC0 | (c >> 6));
			*p++ = (char)(0x80 | (c & 0x3F));
		}
		else if (c < 0x10000)
		{
			*p++ = (char)(0xE0 | (c >> 12));
			*p++ = (char)(0x80 | ((c >> 6) & 0x3F));
			*p++ = (char)(0x80 | (c & 0x3F));
		}
		else
		{
			*p++ = (char)(0xF0 | (c >> 18));
			*p++ = (char)(0x80 | ((c >> 12) & 0x3F));
			*p++ = (char)(0x80 | ((c >> 6) & 0x3F));
			*p++ = (char)(0x80 | (c & 0x3F));
		}
	}
	*p = 0;
	return out;
}

/* Copies UTF-8 s into out as UTF-16, at most size-1 units and a terminating zero; returns
 * the number of units copied. */
static int to_utf16(const char *s, size_t len, wchar16 *out, size_t size)
{
	const unsigned char *p = (const unsigned char *)s;
	const unsigned char *end = p + len;
	size_t n = 0;
	while (p < end)
	{
		uint32_t c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		if (more)
			c &= 0x3F >> more;
		while (more-- > 0 && p < end)
			c = (c << 6) | (*p++ & 0x3F);
		if (c >= 0x10000)
		{
			if (n + 2 > size - 1)
				break;
			c -= 0x10000;
			out[n++] = (wchar16)(0xD800 + (c >> 10));
			out[n++] = (wchar16)(0xDC00 + (c & 0x3FF));
		}
		else
		{
			if (n + 1 > size - 1)
				break;
			out[n++] = (wchar16)c;
		}
	}
	out[n] = 0;
	return (int)n;
}

static void push(lines_t *l, char *s)
{
	if (l->n == l->cap)
	{
		l->cap = l->cap ? l->cap * 2 : 64;
		l->v = realloc(l->v, l->cap * sizeof(char *));
	}
	l->v[l->n++] = s;
}

/* The file's lines without their line ends; none where the file is missing. */
static void load(const char *path, lines_t *l)
{
	FILE *f = fopen(path, "r");
	char *line = NULL;
	size_t cap = 0;
	ssize_t len;
	if (!f)
		return;
	while ((len = getline(&line, &cap, f)) >= 0)
	{
		while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r'))
			line[--len] = 0;
		push(l, strdup(line));
	}
	free(line);
	fclose(f);
}

static void release(lines_t *l)
{
	for (size_t i = 0; i < l->n; i++)
		free(l->v[i]);
	free(l->v);
}

/* s without leading blanks; *len gets its length without trailing blanks. */
static const char *trim(const char *s, size_t len, size_t *out_len)
{
	while (len > 0 && isspace((unsigned char)*s))
	{
		s++;
		len--;
	}
	while (len > 0 && isspace((unsigned char)s[len - 1]))
		len--;
	*out_len = len;
	return s;
}

static int same(const char *a, size_t len, const char *b)
{
	return strlen(b) == len && strncasecmp(a, b, len) == 0;
}

/* The index of the line [section], or -1. */
static long find_section(const lines_t *l, const char *section)
{
	for (size_t i = 0; i < l->n; i++)
	{
		size_t len;
		const char *s = trim(l->v[i], strlen(l->v[i]), &len);
		const char *close = memchr(s, ']', len);
		if (len > 0 && s[0] == '[' && close)
		{
			const char *name = trim(s + 1, close - s - 1, &len);
			if (same(name, len, section))
				return (long)i;
		}
	}
	return -1;
}

/* The index of the key's line in the section whose header is line sec, or -1; *end gets the
 * index after the section's last line that is not blank. *value and *value_len get the value. */
static long find_key(const lines_t *l, long sec, const char *key, long *end, const char **value, size_t *value_len)
{
	*end = sec + 1;
	for (size_t i = sec + 1; i < l->n; i++)
	{
		size_t len;
		const char *s = trim(l->v[i], strlen(l->v[i]), &len);
		if (len > 0 && s[0] == '[')
			break;
		if (len == 0)
			continue;
		*end = (long)i + 1;
		const char *eq = memchr(s, '=', len);
		size_t key_len;
		if (!eq)
			continue;
		const char *name = trim(s, eq - s, &key_len);
		if (same(name, key_len, key))
		{
			*value = trim(eq + 1, len - (eq + 1 - s), value_len);
			return (long)i;
		}
	}
	return -1;
}

int GetPrivateProfileStringW(const wchar16 *section, const wchar16 *key, const wchar16 *defaultReturn,
	wchar16 *value, uint32_t size, const wchar16 *path)
{
	lines_t l = { 0 };
	char *sec8 = to_utf8(section), *key8 = to_utf8(key), *def8 = to_utf8(defaultReturn), *path8 = to_utf8(path);
	const char *found = def8 ? def8 : "";
	size_t found_len = strlen(found);
	int n = 0;
	if (sec8 && key8 && path8)
	{
		load(path8, &l);
		long sec = find_section(&l, sec8);
		long end;
		if (sec >= 0)
			find_key(&l, sec, key8, &end, &found, &found_len);
	}
	if (value && size > 0)
		n = to_utf16(found, found_len, value, size);
	release(&l);
	free(sec8);
	free(key8);
	free(def8);
	free(path8);
	return n;
}

int WritePrivateProfileStringW(const wchar16 *section, const wchar16 *key, const wchar16 *value, const wchar16 *path)
{
	lines_t l = { 0 };
	char *sec8 = to_utf8(section), *key8 = to_utf8(key), *value8 = to_utf8(value), *path8 = to_utf8(path);
	int ok = 0;
	if (sec8 && key8 && value8 && path8)
	{
		load(path8, &l);
		char *line = malloc(strlen(key8) + strlen(value8) + 2);
		sprintf(line, "%s=%s", key8, value8);
		long sec = find_section(&l, sec8);
		if (sec < 0)
		{
			char *header = malloc(strlen(sec8) + 3);
			sprintf(header, "[%s]", sec8);
			push(&l, header);
			push(&l, line);
		}
		else
		{
			long end;
			const char *old;
			size_t old_len;
			long at = find_key(&l, sec, key8, &end, &old, &old_len);
			if (at >= 0)
			{
				free(l.v[at]);
				l.v[at] = line;
			}
			else
			{
				push(&l, NULL);
				memmove(&l.v[end + 1], &l.v[end], (l.n - 1 - end) * sizeof(char *));
				l.v[end] = line;
			}
		}
		FILE *f = fopen(path8, "w");
		if (f)
		{
			for (size_t i = 0; i < l.n; i++)
				fprintf(f, "%s\n", l.v[i]);
			ok = fclose(f) == 0;
		}
	}
	release(&l);
	free(sec8);
	free(key8);
	free(value8);
	free(path8);
	return ok;
}
