// Browser-side steps of the login and restart flows; the Blazor pages call these through JS interop.
// Each try* login function answers null on success (the page then navigates) or a ProblemDetails.
(() => {
    const pendingKey = 'externalLogin';
    const sleep = ms => new Promise(r => setTimeout(r, ms));
    // Only paths on this site are followed, as the server's own return-URL check does.
    const target = url => url && url[0] === '/' && url[1] !== '/' && url[1] !== '\\' ? url : document.baseURI;

    async function post(url, body) {
        try {
            const response = await fetch(url, {
                method: 'POST', headers: { 'Content-Type': 'application/json' }, body: JSON.stringify(body)
            });
            if (response.ok) return { response };
            let problem = null;
            try { problem = await response.json(); } catch { }
            return { problem: problem?.detail || problem?.title ? problem : { status: response.status, detail: response.statusText || 'HTTP ' + response.status } };
        } catch (e) {
            return { problem: { detail: String(e) } };
        }
    }

    const query = returnUrl => returnUrl ? '?returnUrl=' + encodeURIComponent(returnUrl) : '';

    window.tryCookieLogin = async (email, password, returnUrl) => {
        const { problem } = await post('api/auth/cookielogin' + query(returnUrl), { email: email ?? '', password: password ?? '' });
        if (!problem) location.assign(target(returnUrl));
        return problem ?? null;
    };

    window.tryStartExternalLogin = async returnUrl => {
        const { response, problem } = await post('api/auth/start-external-login', { clientType: 'Web' });
        if (problem) return problem;
        const { authorizeUrl } = await response.json();
        if (!authorizeUrl) return { detail: 'Single sign-on is not configured.' };
        // The authorize URL identifies the pending login when the provider sends the browser back.
        sessionStorage.setItem(pendingKey, JSON.stringify({ authorizeUrl, returnUrl }));
        location.assign(authorizeUrl);
        return null;
    };

    window.tryFinishExternalLogin = async () => {
        const pending = JSON.parse(sessionStorage.getItem(pendingKey) ?? 'null');
        sessionStorage.removeItem(pendingKey);
        if (!pending) return { detail: 'No login was started in this browser.' };
        const { problem } = await post('api/auth/finish-external-cookielogin' + query(pending.returnUrl),
            { authorizeUrl: pending.authorizeUrl, redirectedUrl: location.href });
        if (!problem) location.assign(target(pending.returnUrl));
        return problem ?? null;
    };

    // Returns at once so the page can show its restart notice; waits for the server to go down
    // (at most 15 s), then polls its about route until it answers and opens the given address.
    window.tryConnectAfterServerRestart = url => {
        const address = url || document.baseURI;
        const up = () => fetch(new URL('api/about', address), { mode: 'no-cors', cache: 'no-store' }).then(() => true, () => false);
        (async () => {
            for (let i = 0; i < 15 && await up(); i++) await sleep(1000);
            for (let i = 0; i < 300 && !await up(); i++) await sleep(1000);
            location.assign(address);
        })();
    };
})();
